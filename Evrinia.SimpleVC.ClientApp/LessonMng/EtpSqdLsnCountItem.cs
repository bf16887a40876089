/*
 * Describes one row of an Excel sheet of per-class lesson counts. The sheet name and each column
 * title come from attributes in the TorsaRen.ExcelImportExport namespace. A row is either built
 * empty or filled from a VcSqdLsnCountItem. Each value sits in a private field behind a plain
 * get/set property.
 */
using System.Windows.Forms;
using Evrinia.SimpleVC.WSAdapter;
using Evrinia.SimpleVC.Model;
using TorsaRen.ExcelImportExport;
using TorsaRen.Extend;
using Evrinia.SimpleVC.ClientBizLogic;
using System.Security.Cryptography;
using System.Web.Services.Protocols;
namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    [ExcelSheet(Name="班级课时统计")]
    public class EtpSqdLsnCountItem
    {
        public EtpSqdLsnCountItem()
        {
        }
        /// <summary>
        /// Builds a row by handing the VcSqdLsnCountItem and this new instance to the CopyProperty
        /// extension, so the row's fields are filled from the source item.
        /// </summary>
        public EtpSqdLsnCountItem(VcSqdLsnCountItem value)
        {
            // The empty string array is the second argument CopyProperty receives, and no names
            // are listed in it.
            value.CopyProperty<VcSqdLsnCountItem, EtpSqdLsnCountItem>(this, new string[0]);
        }
        string gradeName;
        [ExcelColumn(Title = "年级")]
        public string GradeName
        {
            get { return gradeName; }
            set { gradeName = value; }
        }
        string squadName;
        [ExcelColumn(Title = "班级名称")]
        public string SquadName
        {
            get { return squadName; }
            set { squadName = value; }
        }
        string squadShortName;
        [ExcelColumn(Title = "班级简称")]
        public string SquadShortName
        {
            get { return squadShortName; }
            set { squadShortName = value; }
        }
        /// <summary>
        /// The class order is kept as a string rather than a number, unlike the two counts below.
        /// </summary>
        string squadSequence;
        [ExcelColumn(Title = "班级次序")]
        public string SquadSequence
        {
            get { return squadSequence; }
            set { squadSequence = value; }
        }
        /// <summary>
        /// The counts are ints, so a row that is never assigned one holds zero.
        /// </summary>
        int normalLessonCount;
        [ExcelColumn(Title = "正课课节")]
        public int NormalLessonCount
        {
            get { return normalLessonCount; }
            set { normalLessonCount = value; }
        }
        int selfStudyLessonCount;
        [ExcelColumn(Title = "辅导课课节")]
        public int SelfStudyLessonCount
        {
            get { return selfStudyLessonCount; }
            set { selfStudyLessonCount = value; }
        }
    }
}
