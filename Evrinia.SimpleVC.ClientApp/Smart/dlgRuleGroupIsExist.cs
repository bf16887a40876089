/*
 * Delegate type for a check on an EnVCRuleGroup that returns true or false.
 */
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.ClientBizLogic;
using TorsaRen.ExcelImportExport;

namespace Evrinia.SimpleVC.ClientApp.Smart
{
    public delegate bool dlgRuleGroupIsExist(EnVCRuleGroup value);
}
