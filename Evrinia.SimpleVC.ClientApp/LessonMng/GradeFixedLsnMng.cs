/*
 * Keeps a per-grade cache of fixed-lesson activities, each grade holding a baseline list and an
 * editable list of clones of it. GetGradeFixedLesson builds both lists from the business layer on
 * the first request for a grade and afterwards returns the cached editable list, which callers
 * change in place. IsChanged compares the two lists, and Save sends each changed grade's editable
 * list back, then drops those grades so the next request reloads them. ConvertToView turns
 * activities into display rows.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Drawing;

namespace Evrinia.SimpleVC.ClientApp.LessonMng {
  /// <summary>年级固定课程管理</summary>
  public class GradeFixedLsnMng {

    /// <summary>构造函数</summary>
    public GradeFixedLsnMng() {
      Data = new Dictionary<EnVCGrade, GradeLessonFixedItem>();
    }
    /// <summary>年级固定课程（年级－年级固定课程集合）</summary>
    IDictionary<EnVCGrade, GradeLessonFixedItem> Data { get; set; }
    class GradeLessonFixedItem {
      public EnVCGrade Grade { get; set; }
      public IList<EnVCGradeFixedLsnAct> ActList { get; set; }
      public IList<EnVCGradeFixedLsnAct> ActListInEditing { get; set; }
      /// <summary>是否被修改</summary>
      public bool IsChanged {
        get {
          // Compares by position, which works because the editable list is cloned from the
          // baseline in the same order and with the same count.
          for (int i = 0; i < this.ActList.Count; i++)
            if (ActListInEditing[i].Time != ActList[i].Time) return true;
          return false;
        }
      }
    }
    /// <summary>获取年级固定课</summary>
    public IList<EnVCGradeFixedLsnAct> GetGradeFixedLesson(EnVCGrade grade) {
      if (grade == null) return new List<EnVCGradeFixedLsnAct>();
      GradeLessonFixedItem item;
      if (Data.TryGetValue(grade, out item)) return item.ActListInEditing;
      //从数据库读入
      var gradeLessons = WinFmApp.ClientBizLogic.LessonMng.GetGradeLesson(grade);
      var actList = WinFmApp.ClientBizLogic.LessonMng.GetGradeFixedLesson(grade);
      item = new GradeLessonFixedItem() {
        ActList = new List<EnVCGradeFixedLsnAct>(),
        ActListInEditing = new List<EnVCGradeFixedLsnAct>()
      };
      foreach (var gradeLsn in gradeLessons) {
        // The counter moves two slots for a double activity and one for a single. With
        // LessonActCount 5 and DblLessonActCount 1, i=0 gives a double, then i=2, 3 and 4 give
        // singles: four activities.
        for (int i = 0; i < gradeLsn.LessonActCount; ) {
          EnVCGradeFixedLsnAct act = new EnVCGradeFixedLsnAct() {
            GradeLessonId = gradeLsn.AutoId,
            //连堂活动在前，单堂活动在后
            IsDblLessonAct = i < gradeLsn.DblLessonActCount * 2
          };
          i += act.IsDblLessonAct ? 2 : 1;
          // Removing each matched record lets the next activity of the same grade lesson and kind
          // take the next stored time.
          var idx = actList.IndexOf(x => x.GradeLessonId == gradeLsn.AutoId && x.IsDblLessonAct == act.IsDblLessonAct);
          if (idx >= 0) {
            act.TimeValue = actList[idx].Time.Int32Value;
            actList.RemoveAt(idx);
          }
          item.ActList.Add(act);
        }
      }

      foreach (var v in item.ActList) item.ActListInEditing.Add(v.Clone());
      Data.Add(grade, item);
      return item.ActListInEditing;
    }

    /// <summary>数据转换(EnVCGradeFixedLsnAct -> ViewEntityCommon)</summary>
    /// <param name="values">实体对象</param>
    public IList<ViewEntityCommon> ConvertToView(IList<EnVCGradeFixedLsnAct> values) {
      var gradeLessons = WinFmApp.ClientBizLogic.LessonMng.ListGradeLesson();
      var gradeLsnDict = gradeLessons.ToDictionary(x => x.AutoId);
      var list = new List<ViewEntityCommon>();
      foreach (EnVCGradeFixedLsnAct act in values) {
        // The dictionary indexer throws if an activity's grade lesson id is not in the listed
        // grade lessons.
        var gsln = gradeLsnDict[act.GradeLessonId];
        var course = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider.TryGetCourse(gsln.CourseId);
        list.Add(new ViewEntityCommon() {
          TheTypeText = act.IsDblLessonAct ? "连堂" : null,
          Name = course.Name,
          ShortName = course.ShortName,
          Sequence = course.Sequence,
          SourceEntity = act,
        });
      }
      return list;
    }

    public bool IsChanged {
      get {
        foreach (var item in Data.Values)
          if (item.IsChanged) return true;
        return false;
      }
    }

    /// <summary>保存</summary>
    public KeyText<bool> Save() {
      List<EnVCGrade> removeList = new List<EnVCGrade>();
      foreach (var kv in Data) {
        if (kv.Value.IsChanged) {
          var rt = WinFmApp.ClientBizLogic.LessonMng.SetGradeFixedLesson(
            kv.Key, kv.Value.ActListInEditing);
          // Returns on the first failure, so grades saved before it stay cached and are not
          // reloaded.
          if (!rt.Key) return rt;
          removeList.Add(kv.Key);
        }
      }
      // Removal waits until after the loop because changing a dictionary while enumerating it
      // throws.
      foreach (var x in removeList) Data.Remove(x);
      return new KeyText<bool>(true);
    }
  }
}
