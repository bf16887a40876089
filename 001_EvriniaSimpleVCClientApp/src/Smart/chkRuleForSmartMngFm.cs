using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using TorsaRen.Pub;
using TorsaRen.Exceptions;
using Evrinia.SimpleVC.ClientBizLogic;
using TorsaRen.ExcelImportExport;
using Evrinia.SimpleVC.ClientApp.ViewModel;

namespace Evrinia.SimpleVC.ClientApp.Smart
{
    /// <summary>
    /// Returns whether the given rule group already exists, so a caller can check before adding it.
    /// </summary>
    public delegate bool dlgRuleGroupIsExist(EnVCRuleGroup value);
}
