using System;
using System.Collections;
using System.Collections.Generic;
using TorsaRen.Extend;

namespace TorsaRen.ExcelImportExport
{
    /// <summary>
    /// Plane methods take one list of T. Multilayer methods take SheetData&lt;T&gt; items, each
    /// carrying its sheet name. Heterogeneity methods take one list per entry of templets.
    /// </summary>
    public interface IExcelImportExport
    {
        IExcelColumnMng ExcelColumnMng { get; }

        KeyText<bool> CreateTempletPlane<T>(string filename);

        KeyText<bool> ExportPlane<T>(string filename, IList<T> values) where T : class,new();

        KeyText<IList<T>> ImportPlane<T>(string filename) where T : class,new();



        KeyText<bool> ExportMultilayer<T>(string filename, IList<SheetData<T>> values) where T : class,new();

        KeyText<IList<SheetData<T>>> ImportMultilayer<T>(string filename) where T : class,new();


        KeyText<bool> CreateTempletHeterogeneity(string filename, IList<Type> templets);

        KeyText<bool> ExportHeterogeneity(string filename, IList<IList> values);

        KeyText<IList<IList>> ImportHeterogeneity(string filename, IList<Type> templets);


        IList<T> FindTList<T>(IList<IList> values);
    }
}
