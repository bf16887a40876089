/*
 * Reads and writes Excel workbooks as lists of objects: one sheet per entity type or per
 * SheetData, and one row per object. ExcelColumnMng gives each type its sheet name and an ordered
 * list of column-to-property mappings. SetExcelColumns writes the column titles into row 0. The
 * exports then fill rows from row 1 through GetPropertyValue and save the workbook with
 * Aspose.Cells. The imports use Aspose.Cells only to open the workbook or list its sheet names.
 * They then read each sheet as a DataTable through ExcelToDataTable and build one new object per
 * row with LoadPropertyValues and SetPropertyValue. When opening or saving fails, the method
 * returns a KeyText holding the exception message instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using TorsaRen.Extend;
using TorsaRen.Framework;

using TorsaRen.ExcelImportExport;

namespace TorsaRen.ExcelImportExportImpl_Aspose {
	/// <summary>
	/// 导入导出Excel的实现类
	/// </summary>
	public class ExcelImportExportImpl : IExcelImportExport {
		/// <summary>
		/// Set only by the constructor. Every import, export and template method asks it for sheet
		/// names and column maps, so each type's title order decides the column order in both
		/// directions.
		/// </summary>
		public IExcelColumnMng ExcelColumnMng { get; private set; }
        #region 生成模板
		/// <summary>
		/// 创建一个空的Excel模板（用于批次导入），只存在一张table
		/// </summary>
		/// <param name="filename">文件名，语法参见<seealso cref="TorsaRen.Utility.IExcel.CreateTemplet"/></param>
		/// <typeparam name="T">一个类型，该类型包含了Excel对应的列字段</typeparam>
		public KeyText<bool> CreateTempletPlane<T>(string filename) {
			// A single-sheet template is a heterogeneous template with one type, so it has the
			// same header row and the same save handling.
			return CreateTempletHeterogeneity(filename, new List<Type> { typeof(T), });
		}
        #endregion

        #region 简单的导入或导出
		/// <summary>
		/// 导出数据，适合简单的一张表的导出
		/// </summary>
		/// <typeparam name="T">一个类型，该类型包含了Excel对应的列字段</typeparam>
		/// <param name="filename">文件名，语法参见<seealso cref="TorsaRen.Utility.IExcel.CreateTemplet"/></param>
		/// <param name="values">要保存的对象集合, 一行记录对应一个对象</param>
		/// <returns>如果为フalse，则可能是文件错误，或文件已打开 等等</returns>
		public KeyText<bool> ExportPlane<T>(string filename, IList<T> values) where T : class, new() {
			// Wraps the one list so ExportHeterogeneity can take the sheet name and the columns
			// from the element type.
			return ExportHeterogeneity(filename, new List<System.Collections.IList> { values as System.Collections.IList });
		}

		/// <summary>
		/// 导入数据，如果指定的sheet名不存在，则会读第一个sheet
		/// </summary>
		/// <typeparam name="T">一个类型，该类型包含了Excel对应的列字段</typeparam>
		/// <param name="filename">文件名，语法参见<seealso cref="TorsaRen.Utility.IExcel.CreateTemplet"/></param>
		/// <returns>第一个变量表示：是否导入成功，第二个不为null表示导入的值，
		/// 第三个表示，导入成功后的附加信息</returns>
		public KeyText<IList<T>> ImportPlane<T>(string filename)
		where T : class, new() {
			Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();

            try {
                // A load failure returns a null list with the message. Nothing is read from the
                // sheets in that case.
                book.LoadData(filename);
            } catch (Exception e) {
                return new KeyText<IList<T>>(null, e.Message);
            }


			System.Type type = typeof(T);
			string sheetName = ExcelColumnMng.GetSheetName(type);
			string result = null;
            foreach (Aspose.Cells.Worksheet worksheet in book.Worksheets) {
                // Sheet names are compared exactly. If no sheet matches the type's sheet name, the
                // first sheet is read instead.
                if (worksheet.Name == sheetName) {
                    // ImportData_Sheet builds a List of the type, so the cast to IList<T>
                    // succeeds. result carries the titles of any columns that were not found.
                    return new KeyText<IList<T>>(ImportData_Sheet(filename, type, sheetName, ref result) as IList<T>, result);
                }
                
            }


            IList list = ImportData_Sheet(filename, type, book.Worksheets[0].Name, ref result);
            return list is IList<T>
                       ? new KeyText<IList<T>>(list as IList<T>, result)
                       : new KeyText<IList<T>>(null, result);
		}
        #endregion

        #region 复杂的导入或导出
		/// <summary>
		/// 导出数据, 适合一个tabel页，对应着一张表（多张Sheet）
		/// </summary>
		/// <typeparam name="T">一个类型，该类型包含了Excel对应的列字段</typeparam>
		/// <param name="filename">文件名，语法参见<seealso cref="TorsaRen.Utility.IExcel.CreateTemplet"/></param>
		/// <param name="values">要保存的对象集合, 一行记录对应一个对象</param>
		/// <returns>如果为フalse，则可能是文件错误，或文件已打开 等等</returns>
		public KeyText<bool> ExportMultilayer<T>(string filename, IList<SheetData<T>> values) where T : class, new() {
			Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
			// The new workbook's default sheets are removed, so the saved file holds only one
			// sheet per SheetData entry.
			book.Worksheets.Clear();
			// All sheets share the column map of T, so each sheet gets the same header row and the
			// same column order.
			IList<ExcelColumnAndPropertyMap> clmPropertyMapList = ExcelColumnMng.ListClmPropertyMap(typeof(T));
			
            foreach (var sheetData in values) {
				// Add returns the index of the new sheet, and the indexer turns that index into
				// the sheet object.
				Aspose.Cells.Worksheet worksheet = book.Worksheets[book.Worksheets.Add()];
				worksheet.Name = sheetData.SheetName;
				SetExcelColumns(clmPropertyMapList, worksheet);

				// Row 0 holds the titles written by SetExcelColumns, so data starts at row 1. For
				// example, three objects with two mapped properties fill rows 1 to 3 in columns 0
				// and 1.
				int nRow = 1;
				foreach (T obj in sheetData.Data) {
					//根据这个属性的类型分别写出数据
					int nColumn = 0;
					foreach (ExcelColumnAndPropertyMap clmPropertyMap in clmPropertyMapList) {
                        worksheet.Cells[nRow, nColumn].PutValue(GetPropertyValue(obj, clmPropertyMap));

						// A DateTime value gets DateTimeStyle as a custom format on its own cell,
						// on top of the column style set in SetExcelColumns.
						bool isDateTime = clmPropertyMap.PropertyInfo.PropertyType == typeof(DateTime);
						if (isDateTime)
							worksheet.Cells[nRow, nColumn].Style.Custom = DateTimeStyle;
						nColumn++;
					}
					nRow++;
				}
			}
			// The save is the only step caught here. A failed save returns false with the
			// exception message.
			try {
				book.Save(filename);
			} catch (Exception e) {
				return new KeyText<bool>(false, e.Message);
			}
			return new KeyText<bool>(true);
		}

		/// <summary>
		/// 导入数据，适合批量导入，左下角Sheet为导入的Sheet名称
		/// </summary>
		/// <param name="filename">文件名，语法参见<seealso cref="TorsaRen.Utility.IExcel.CreateTemplet"/></param>
		/// <returns>如果为フalse，则可能是文件错误，或文件已打开 等等</returns>
		public KeyText<IList<SheetData<T>>> ImportMultilayer<T>(string filename) where T : class, new() {
			Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
			try {
				// Only this step is guarded. Failures in the per-sheet reads below come out as
				// exceptions from ExcelToDataTable.
				book.Open(filename);
			} catch (Exception e) {
				return new KeyText<IList<SheetData<T>>>(null, e.Message);
			}
			List<SheetData<T>> result = new List<SheetData<T>>();
			IList<ExcelColumnAndPropertyMap> clmPropertyMapList = ExcelColumnMng.ListClmPropertyMap(typeof(T));
			//data对象
			foreach (Aspose.Cells.Worksheet worksheet in book.Worksheets) {
				SheetData<T> sheetData = new SheetData<T>();
                sheetData.Data = new List<T>();
				sheetData.SheetName = worksheet.Name;

                // Each sheet is read again from the file by name, and the Aspose workbook only
                // supplies the list of sheet names.
                var table = ExcelToDataTable(filename, worksheet.Name);
                // A sheet whose first column is named F1, in any letter case, is skipped and adds
                // no SheetData to the result.
                if (table.Columns[0].ColumnName.ToLower() == "f1")
                    continue;
                for (int nRow = 0; nRow < table.Rows.Count; nRow++) {
					// Every row becomes a fresh T. Its properties are filled from the cells whose
					// headers match the column titles.
					T t = Activator.CreateInstance<T>();
                    LoadPropertyValues(t, table.Rows[nRow], clmPropertyMapList);
					sheetData.Data.Add(t);
				}
				result.Add(sheetData);
			}
			return new KeyText<IList<SheetData<T>>>(result);
		}
        #endregion

        #region 异类型的导出导入
		/// <summary>
		/// 创建一个空的Excel模板（异构，不同的表类型，Sheet名不允许重复），语法参见<seealso cref="TorsaRen.Utility.IExcel.CreateTemplet" />
        /// <remarks>注意 Sheet名不允许重复</remarks>
		/// </summary>
		/// <param name="filename">文件名，语法参见<seealso cref="TorsaRen.Utility.IExcel.CreateTemplet"/></param>
		/// <param name="templets">管理需要导出或导入的数据列，语法参见<seealso cref="IExcelColumnMng"/></param>
		/// <returns>如果为フalse，则可能是文件错误，或文件已打开 等等</returns>
		public KeyText<bool> CreateTempletHeterogeneity(string filename, IList<Type> templets) {
			Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
			// Clearing the default sheets means the template holds only the sheets named by the
			// templets.
			book.Worksheets.Clear();
			HashSet20<string> hash = new HashSet20<string>();

			foreach (Type type in templets) {
				string sheetName = ExcelColumnMng.GetSheetName(type);
				// The check for a repeated sheet name runs before Save, so a repeat returns false
				// and no file is written.
				if (hash.Contains(sheetName))
					return new KeyText<bool>(false, "不支持重复的Sheet名：" + sheetName);
				hash.Add(sheetName);
				// The sheet gets only the header row, with no data rows.
				Aspose.Cells.Worksheet worksheet = book.Worksheets.Add(sheetName);
				IList<ExcelColumnAndPropertyMap> clmPropertyMapList = ExcelColumnMng.ListClmPropertyMap(type);
				SetExcelColumns(clmPropertyMapList, worksheet);
			}
			try {
				book.Save(filename);
			} catch (Exception e) {
				return new KeyText<bool>(false, e.Message);
			}
			return new KeyText<bool>(true);
		}

		/// <summary>
		/// 导入数据
		/// <remarks>如果没有可导入的数据（即Excel记录为空），则会返回null</remarks>
		/// </summary>
		/// <param name="filename">文件名，语法参见<seealso cref="TorsaRen.Utility.IExcel.CreateTemplet"/></param>
		/// <param name="templets">管理需要导出或导入的数据列，语法参见<seealso cref="IExcelColumnMng"/></param>
		/// <returns>数组中的索引不是Sheet的索引，而是templets中的索引，<seealso cref="TorsaRen.Pub.KeyText{TKey,TText}"/></returns>
        public KeyText<IList<IList>> ImportHeterogeneity(string filename, IList<Type> templets) {
			// Repeated sheet names are rejected before the file is opened. The dictionary also
			// drives the sheet-name checks below.
			Dictionary<string, Type> dicTemplet = new Dictionary<string, Type>();
			foreach (Type type in templets) {
				string sheetName = ExcelColumnMng.GetSheetName(type);
				if (dicTemplet.ContainsKey(sheetName))
					return new KeyText<IList<System.Collections.IList>>(null, "不支持重复的Sheet名称：" + sheetName);
				dicTemplet.Add(sheetName, type);
			}
			// 工作表集合
			Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
			try {
				// The loaded workbook is used only to check sheet names. The rows are read
				// afterwards by ImportData, which opens the file again by name.
				book.LoadData(filename);
			} catch (Exception e) {
				return new KeyText<IList<System.Collections.IList>>(null, e.Message);
			}
			// Every sheet in the file must belong to one of the templates, and every template's sheet
			// must be in the file. One unknown or missing sheet fails the whole import before any rows
			// are read. The results follow the order of templets, not the order of the sheets.
			foreach (Aspose.Cells.Worksheet worksheet in book.Worksheets) {
				Type type;
				if (!dicTemplet.TryGetValue(worksheet.Name, out type))
					return new KeyText<IList<System.Collections.IList>>(null, "Sheet名：" + worksheet.Name + "未被定义, 请保证Sheet名与模板一致");
			}
			foreach (string sheetName in dicTemplet.Keys) {
				if (book.Worksheets[sheetName] == null)
					return new KeyText<IList<System.Collections.IList>>(null, "Sheet名：" + sheetName + "不存在, 请保证Sheet名与模板一致");
			}
			// Reached only after both checks pass. Each list in the result sits at the index of
			// its type in templets.
			return ImportData(filename, templets);
		}

		/// <summary>
		/// 导出数据
		/// </summary>
		/// <param name="filename">文件名，语法参见<seealso cref="TorsaRen.Utility.IExcel.CreateTemplet"/></param>
		/// <param name="Arrobj">管理需要导出或导入的数据列，语法参见<seealso cref="IExcelColumnMng"/></param>
		/// <returns>如果为フalse，则可能是文件错误，或文件已打开 等等</returns>
		public KeyText<bool> ExportHeterogeneity(string filename, IList<System.Collections.IList> Arrobj) {
			Aspose.Cells.Workbook book = new Aspose.Cells.Workbook();
			book.Worksheets.Clear();
			HashSet20<string> hash = new HashSet20<string>();
			//写每个table数据
			foreach (System.Collections.IList values in Arrobj) {
				// The sheet type comes from the runtime type of the first element. This can be a
				// subclass of the list's declared element type.
				Type type = null;
				if (values.Count > 0)
					type = values[0].GetType();
				else {
					// An empty generic list still gets a sheet with just the header row, typed by
					// its generic argument. For example, an empty List<Order> exports its Order
					// titles and nothing else.
					if (values.GetType().IsGenericType) {
						type = values.GetType().GetGenericArguments()[0];
					}
				}
				// An empty non-generic list has no type to map, so it produces no sheet at all.
				if (type == null)
					continue;
				IList<ExcelColumnAndPropertyMap> clmPropertyMapList = ExcelColumnMng.ListClmPropertyMap(type);
				Aspose.Cells.Worksheet worksheet = book.Worksheets[book.Worksheets.Add()];
				// The sheet is named by ExcelColumnMng, so the import methods find it again by the
				// same sheet name.
				worksheet.Name = ExcelColumnMng.GetSheetName(type);
				SetExcelColumns(clmPropertyMapList, worksheet);
				// Data rows start under the header row written by SetExcelColumns, in the same way
				// as in ExportMultilayer.
				int nRow = 1;
				foreach (object obj in values) {
					//根据这个属性的类型分别写出数据
					int nColumn = 0;
					foreach (ExcelColumnAndPropertyMap clmPropertyMap in clmPropertyMapList) {
						worksheet.Cells[nRow, nColumn].PutValue(GetPropertyValue(obj, clmPropertyMap));

						bool isDateTime = clmPropertyMap.PropertyInfo.PropertyType == typeof(DateTime);
						if (isDateTime)
							worksheet.Cells[nRow, nColumn].Style.Custom = DateTimeStyle;
						nColumn++;
					}
					nRow++;
				}
			}
			try {
				book.Save(filename);
			} catch (Exception e) {
				return new KeyText<bool>(false, e.Message);
			}
			return new KeyText<bool>(true);
		}
        #endregion

        #region 内部实现
		/// <summary>
		/// 导入数据
		/// </summary>
		/// <param name="filename">文件名</param>
		/// <param name="templets">类型列表</param>
		/// <returns></returns>
		private KeyText<IList<System.Collections.IList>> ImportData(string filename, IList<Type> templets) {
			// One list per templets entry, in the order of templets, because each is added in
			// turn.
			List<System.Collections.IList> result = new List<System.Collections.IList>();
			// A single message string is shared by all sheets, so missing-column notes from every
			// sheet build up in one text.
			string resultInfo = "";
			foreach (Type type in templets) {
				string sheetName = ExcelColumnMng.GetSheetName(type);
				result.Add(ImportData_Sheet(filename, type, sheetName, ref resultInfo));
			}
			return new KeyText<IList<System.Collections.IList>>(result, resultInfo);
		}

        /// <summary>
        /// Reads one sheet into a DataTable and throws instead of returning a failure, so callers
        /// get exceptions for bad sheets or failed reads.
        /// </summary>
        private System.Data.DataTable ExcelToDataTable(string strExcelFileName, string strSheetName) {
            string tableName = strSheetName.Trim();
            // Sheet names containing square brackets are rejected with ArgumentException before
            // any read is attempted.
            if (tableName.IndexOfAny(new[] { '[', ']' }) >= 0)
                throw new ArgumentException("Sheet名包含无效字符：" + strSheetName, "strSheetName");
            // Jet 不在此：经 MicrosoftOledbXls 读，结果同 Jet（HDR=YES;IMEX=1）
            KeyText<System.Data.DataTable> data = TorsaRen.Extend.DB.MicrosoftOledbXls.LoadExcelData_Jet(strExcelFileName, tableName + "$");
            // A null table means the read failed. The reader's message is raised as a
            // DataException.
            if (data.Key == null)
                throw new System.Data.DataException(data.Text);
            return data.Key;
        }

		/// <summary>
		/// 导入一个实体数据
		/// </summary>
		/// <param name="filename"></param>
		/// <param name="type"></param>
		/// <param name="sheetName"></param>
		/// <param name="resultInfo"></param>
		/// <returns></returns>
		private IList ImportData_Sheet(string filename, Type type, string sheetName, ref string resultInfo) {
            var table = ExcelToDataTable(filename, sheetName);

            object t = Activator.CreateInstance(type);
            // Builds a List of the runtime type through reflection so the result can be cast to
            // the typed list the caller expects. Add is invoked by reflection for each entity.
            IList result = Activator.CreateInstance(typeof(List<>).MakeGenericType(type)) as IList;
            MethodInfo addInfo = result.GetType().GetMethod("Add");
            // A copy of the map, so that removing missing columns below leaves the map from
            // ExcelColumnMng untouched.
            List<ExcelColumnAndPropertyMap> clmPropertyMapList = new List<ExcelColumnAndPropertyMap>(ExcelColumnMng.ListClmPropertyMap(type));

            // The loop walks backwards so that RemoveAt does not shift indices it has not visited
            // yet. If titles A and B are both missing, B is seen first and resultInfo becomes
            // "以下列未能发现: B, A".
            for(int nColumn = clmPropertyMapList.Count - 1; nColumn >= 0; nColumn--) {
                var columnName = clmPropertyMapList[nColumn].ColumnInfo.Title;
                if (!table.Columns.Contains(columnName)) {
                    clmPropertyMapList.RemoveAt(nColumn);
					resultInfo = string.IsNullOrEmpty(resultInfo)
						? "以下列未能发现: " + columnName
						: resultInfo + ", " + columnName;
				}
			}
            // Only the columns that were found are read, so a missing column leaves that property
            // at its constructor value instead of failing the row.
            for (int nRow = 0; nRow < table.Rows.Count; nRow++) {
                //一行数据对应于某实体数据
                object entity = Activator.CreateInstance(type);
                LoadPropertyValues(entity, table.Rows[nRow], clmPropertyMapList);
                addInfo.Invoke(result, new object[] { entity });
            }
			return result;
		}

		/// <summary>
		/// 加载一行Excel属性值
		/// </summary>
		/// <param name="t"></param>
		/// <param name="row"></param>
		/// <param name="clmPropertyMapList"></param>
		private static void LoadPropertyValues(object t, System.Data.DataRow row, IList<ExcelColumnAndPropertyMap> clmPropertyMapList) {
            foreach (ExcelColumnAndPropertyMap clmPropertyMap in clmPropertyMapList) {
                //根据这个属性的类型分别读取数据
                var value = row[clmPropertyMap.ColumnInfo.Title];

                // An empty cell arrives as DBNull. Such a cell is filled from DefaultValue, or
                // left untouched when no default is set.
                bool objNull = value == null || value == DBNull.Value;
                if (objNull) {
                    // The default string goes through the same type conversion as a cell value.
                    // For example, a default of "0" sets an int property to 0.
                    if (!string.IsNullOrEmpty(clmPropertyMap.ColumnInfo.DefaultValue))
                        SetPropertyValue(t, clmPropertyMap, clmPropertyMap.ColumnInfo.DefaultValue);
                } else
                    SetPropertyValue(t, clmPropertyMap, value);
            }
		}

		/// <summary>
		/// Conversion failures fall back to 0, DateTime.MinValue or false rather than throwing.
		/// A string property receives the cell's text, and "NULL" in any letter case becomes null.
		/// Any other type not listed here (such as int?, short or an enum) is converted from that
		/// text by its TypeConverter, and falls back to its default value when that fails.
		/// </summary>
		private static void SetPropertyValue(object t, ExcelColumnAndPropertyMap clmPropertyMap, object value) {
			// Each branch compares the exact property type, so int? or an enum does not match here
			// and falls through to the TypeConverter branch.
			if (clmPropertyMap.PropertyInfo.PropertyType == typeof(long))
				clmPropertyMap.PropertyInfo.SetValue(t, value.TryToInt64(0), null);
			else if (clmPropertyMap.PropertyInfo.PropertyType == typeof(int))
				clmPropertyMap.PropertyInfo.SetValue(t, value.TryToInt32(0), null);
			else if (clmPropertyMap.PropertyInfo.PropertyType == typeof(float))
				clmPropertyMap.PropertyInfo.SetValue(t, value.TryToSingle(0), null);
			else if (clmPropertyMap.PropertyInfo.PropertyType == typeof(double))
				clmPropertyMap.PropertyInfo.SetValue(t, value.TryToDouble(0), null);
			else if (clmPropertyMap.PropertyInfo.PropertyType == typeof(decimal))
				clmPropertyMap.PropertyInfo.SetValue(t, value.TryToDecimal(0), null);
			else if (clmPropertyMap.PropertyInfo.PropertyType == typeof(DateTime))
				clmPropertyMap.PropertyInfo.SetValue(t, value.TryToDateTime(DateTime.MinValue), null);
			else if (clmPropertyMap.PropertyInfo.PropertyType == typeof(bool)) {
				// A column marked with ExcelColumnBooleanAttribute uses its configured true and
				// false strings through GetBooleanValue.
				if (clmPropertyMap.ColumnInfo is ExcelColumnBooleanAttribute) {
					ExcelColumnBooleanAttribute clmBoolean = clmPropertyMap.ColumnInfo as ExcelColumnBooleanAttribute;
					clmPropertyMap.PropertyInfo.SetValue(t, GetBooleanValue(value, clmBoolean), null);
				} else {
					// Without that attribute, the text "1" gives true, and any other value goes
					// through TryToBoolean, which returns false when it cannot convert.
					bool isTrue = (value != null && value.ToString() == "1") ||
						value.TryToBoolean(false);
					clmPropertyMap.PropertyInfo.SetValue(t, isTrue, null);
				}
			} else {
				// The text is compared in upper case, so "null", "Null" and "NULL" all give a null
				// text.
				string text = value.ToString().ToUpper() == "NULL" ? null : value.ToString();
				Type type = clmPropertyMap.PropertyInfo.PropertyType;
				object v = null;
				try {
					// A string or null text is assigned directly. Any other type goes through its
					// TypeConverter using the invariant culture, and a failed conversion leaves v
					// null.
					v = text == null || type.IsAssignableFrom(typeof(string)) ? text : System.ComponentModel.TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
				} catch (Exception) { }
				clmPropertyMap.PropertyInfo.SetValue(t, v, null);
			}
		}

		/// <summary>
		/// 根据Excel的值检查，获得布尔值
		/// </summary>
		/// <param name="value"></param>
		/// <param name="clmBoolean"></param>
		/// <returns></returns>
		private static bool GetBooleanValue(object value, ExcelColumnBooleanAttribute clmBoolean) {
			// Three modes. With neither string set, the trimmed text must be 是, 1, Y or y, e.g.
			// "Y" gives true. With only FalseString set, anything that is not FalseString is true.
			// Once TrueString is set, only a match with TrueString is true and FalseString is
			// ignored. All comparisons ignore case.
			bool null_trueString = string.IsNullOrEmpty(clmBoolean.TrueString);
			bool null_falseString = string.IsNullOrEmpty(clmBoolean.FalseString);
			if (null_trueString && null_falseString) {
                // The trimmed text must be exactly one character long. So "Y" gives true, but
                // "Yes" gives false even though it starts with Y.
                return value != null && value.ToString().SafeTrim().Length == 1 && "是1Yy".Contains(value.ToString().SafeTrim());
            }
            if (null_trueString && !null_falseString) {
				if (value == null)
					return true;
				// In this mode a null cell counts as true, like any value that does not match
				// FalseString.
				return clmBoolean.FalseString.SafeToUpper() != value.ToString().SafeTrim().SafeToUpper();
			}
			if (value == null)
				return false;
			return clmBoolean.TrueString.SafeToUpper() == value.ToString().SafeTrim().SafeToUpper();
		}
        #endregion


        /// <summary>
        /// Excel custom number format applied to every DateTime data cell the exports write. It is
        /// a public field, so it can be changed before exporting.
        /// </summary>
        public string DateTimeStyle = "yyyy-mm-dd hh:mm:ss";


		/// <summary>
		/// 构造一个实例
		/// </summary>
		public ExcelImportExportImpl() : this(null) { }

		/// <summary>
		/// 构造一个实例
		/// </summary>
		/// <param name="excelColumnMng">只需继承<seealso cref="TorsaRen.Excel.ExcelColumnMngImpl"/></param>
        public ExcelImportExportImpl(IExcelColumnMng excelColumnMng) {
			// With no manager given, a default ExcelColumnMngImpl is built with one attribute
			// provider. The parameterless constructor takes this path.
			if (excelColumnMng == null)
				ExcelColumnMng = new ExcelColumnMngImpl(new IAttributeProvider<ExcelColumnAttribute>[] { new AttributeProviderOrmProperty2ExcelColumn() });

			else
				ExcelColumnMng = excelColumnMng;
		}

        /// <summary>
		/// 得到一个类型，在Excel的对应属性值
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="clmPropertyMap"></param>
		/// <returns></returns>
		private static object GetPropertyValue(object obj, ExcelColumnAndPropertyMap clmPropertyMap) {
			// The property is read through reflection. Without a boolean column attribute, the raw
			// value is passed to PutValue unchanged.
			object value = clmPropertyMap.PropertyInfo.GetValue(obj, null);
			if (!(clmPropertyMap.ColumnInfo is ExcelColumnBooleanAttribute))
				return value;
			ExcelColumnBooleanAttribute clmBoolean = clmPropertyMap.ColumnInfo as ExcelColumnBooleanAttribute;
			bool null_trueString = string.IsNullOrEmpty(clmBoolean.TrueString);
			bool null_falseString = string.IsNullOrEmpty(clmBoolean.FalseString);
			// The boolean attribute is expected on bool properties, since the value is cast to
			// bool here.
			bool bValue = (bool)value;
			if (null_trueString && null_falseString)
				return bValue;
			// Export mirrors GetBooleanValue: with either string configured, true writes
			// TrueString and false writes FalseString, so a template using "是" and "否"
			// round-trips.
			return bValue ? clmBoolean.TrueString : clmBoolean.FalseString;
		}

		/// <summary>
		/// 查找导入的List类型
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="values"></param>
		/// <returns></returns>
		public IList<T> FindTList<T>(IList<System.Collections.IList> values) {
			// Returns the first list that implements IList<T>, or null when none does. This picks
			// a type's list out of an ImportHeterogeneity result without knowing its index.
			foreach (System.Collections.IList value in values) {
				if (value is IList<T>)
					return (IList<T>)value;
			}
			return null;
		}

		/// <summary>
		/// 设置Excel列信息
		/// </summary>
		/// <param name="clmPropertyMapList"></param>
		/// <param name="worksheet"></param>
		private static void SetExcelColumns(IList<ExcelColumnAndPropertyMap> clmPropertyMapList, Aspose.Cells.Worksheet worksheet) {
			// Titles go in row 0 in map order, and the exports write data columns in the same
			// order.
			int nColumn = 0;
			foreach (ExcelColumnAndPropertyMap clmPropertyMap in clmPropertyMapList) {
				worksheet.Cells[0, nColumn].PutValue(clmPropertyMap.ColumnInfo.Title);

				bool isDateTime = clmPropertyMap.PropertyInfo.PropertyType == typeof(DateTime);
				if (isDateTime)
					worksheet.Cells.Columns[nColumn].Style.Number = 14;
				nColumn++;
			}
		}
	}
}
