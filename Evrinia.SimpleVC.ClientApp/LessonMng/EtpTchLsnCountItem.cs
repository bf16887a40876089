/*
 * Describes one row of the teacher lesson count sheet for Excel export. The ExcelSheet and
 * ExcelColumn attributes give the sheet title and one titled column per property. A row is either
 * built empty or filled from a VcTchLsnCountItem.
 */
using System.Windows.Forms;

using Evrinia.SimpleVC.Model;
using TorsaRen.Extend;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.ClientApp.ScheduleMng;
using TorsaRen.ExcelImportExport;

namespace Evrinia.SimpleVC.ClientApp.LessonMng
{
    [ExcelSheet(Name ="教师课时统计")]
    public class EtpTchLsnCountItem
    {
        public EtpTchLsnCountItem()
        { }

        public EtpTchLsnCountItem(VcTchLsnCountItem value)
        {
            // Fills this row through ExClone.CopyProperty; that helper, not this class, decides
            // which values carry over.
            ExClone.CopyProperty<VcTchLsnCountItem, EtpTchLsnCountItem>(value, this);
        }

        private string _TeacherMainCourse;
        [ExcelColumn(Title = "主授科目")]
        public string TeacherMainCourse
        {
            get { return _TeacherMainCourse; }
            set { _TeacherMainCourse = value; }
        }

        private string _TeacherName ;
        [ExcelColumn(Title = "教师名称")]
        public string TeacherName
        {
            get { return _TeacherName; }
            set { _TeacherName = value; }
        }
        private string _SquadSequence ;
        [ExcelColumn(Title = "教师次序")]
        public string SquadSequence
        {
            get { return _SquadSequence; }
            set { _SquadSequence = value; }
        }

        /// <summary>
        /// The counts are plain int, so a row built with the empty constructor holds zero here
        /// while its text columns stay null.
        /// </summary>
        private int _NormalLessonCount;
        [ExcelColumn(Title = "正课课节")]
        public int NormalLessonCount
        {
            get { return _NormalLessonCount; }
            set { _NormalLessonCount = value; }
        }

        private int _SelfStudyLessonCount ;
        [ExcelColumn(Title="辅导课课节")]
        public int SelfStudyLessonCount
        {
            get { return _SelfStudyLessonCount; }
            set { _SelfStudyLessonCount = value; }
        }
    }
}
