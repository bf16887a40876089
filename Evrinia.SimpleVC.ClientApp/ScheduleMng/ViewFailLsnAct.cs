/*
 * Extends the lesson view row with a failure cause, so failed lessons can be listed with a
 * readable reason column.
 */
using Evrinia.SimpleVC.Model;
using TorsaRen.Framework.GridBind;
using Evrinia.SimpleVC.ClientBizLogic.ScheduleEngine;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Drawing;

namespace Evrinia.SimpleVC.ClientApp.ScheduleMng
{
    public class ViewFailLsnAct : ViewLessonAct
    {
        public ViewFailLsnAct(IDataProviderBaseData baseDataCnt, EnVCLessonActEgn lsnAct)
            : base(baseDataCnt, lsnAct)
        {
        }

        /// <summary>
        /// Grid column titled "原因", placed by Sequence 20. Its text comes from GetDescription on
        /// the stored cause.
        /// </summary>
        [GridBindColumn(Title = "原因", Sequence = 20)]
        public string FailedCauseText
        {
            get
            {
                return this.FailedCause.GetDescription();
            }
        }

        /// <summary>
        /// Backing store for FailedCause; the constructor leaves it unset.
        /// </summary>
        private FailedCause failedCause;
        public FailedCause FailedCause
        {
            get
            {
                return this.failedCause;
            }
            set
            {
                this.failedCause = value;
            }
        }
    }
}
