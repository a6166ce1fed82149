/*
 * Runs a task and a report definition through the device-manager client. The task test creates an
 * immediate config-backup task for a single device id that never answers. It then follows the
 * task's id through the task view, the stored task, its run list and the per-device detail of that
 * run. The report test finds a report by an exact search on kind and group, checks the count by
 * name, deletes it and searches again.
 */
using System.Collections.Generic;
using System.Linq;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Xunit;
using Data = RennoNor.MitaLix.CoreServerData;

namespace CoreServer.Tests
{
    [Collection("CoreServer")]
    public class TasksAndReportsTests
    {
        private readonly DeviceManagerClient client;
        private readonly string group = Data.UserGroupAccess.GetAdminGroupId();

        public TasksAndReportsTests(CoreServerFixture fixture)
        {
            client = fixture.DeviceManager();
        }

        [Fact]
        public void TaskIsListedAndItsRunRecordedAsNoDeviceAnswered()
        {
            var task = new Task { TaskName = "nightly backup", Kind = TaskKind.ConfigBackup, TaskEffect = EffectPeriod.Immediate, UsrGrpId = group };
            // The dictionary keys are the task's device ids; dev-1 is the only one, with an empty
            // value.
            client.CreateTask(task, new Dictionary<string, string> { { "dev-1", string.Empty } }, new UserContext { UserName = "admin", CurrentUserGroupId = group });
            int pageCount, count;

            TaskView view = client.GetTaskView(out pageCount, out count, 1, 10, group, null).Single(v => v.TaskName == "nightly backup");
            Task stored = client.GetTaskByID(view._id);
            bool more;
            TaskResult run = client.GetResultListByTaskId(out more, view._id, 0, null).Single();
            // The run's ExtTime, cast to long, is the key that selects that run's detail rows.
            TaskResultDetail detail = client.GetResultDetailList(out pageCount, view._id, (long)run.ExtTime, 1, 10).Single();

            // The view is cast to RecurrentTaskView to reach its device id list.
            Assert.Equal(new List<string> { "dev-1" }, ((RecurrentTaskView)view).devIds);
            Assert.Equal(TaskState.Finish, stored.State);
            Assert.Equal(TaskOutcomeStatus.Failed, stored.OutcomeStatus);
            Assert.Equal(TaskOutcomeStatus.Failed, run.Status);
            Assert.Equal(TaskOutcomeStatus.Failed, detail.Status);
            // An immediate task whose device never answers ends finished but failed, at task, run
            // and device level alike, with a timeout message.
            Assert.Equal("Receive result timeout!", detail.Content);
        }

        [Fact]
        public void ReportDefinitionIsListedAndDeleted()
        {
            client.CreateReportInfo(new ReportInfo { Name = "top ten", Kind = ReportKind.TopN, UsrGrpId = group, MergeType = MergeType.Half, DevList = new List<string>() });
            // The search filters on report kind, given as its int value, and on the group id.
            var search = new SearchHelper
            {
                ExactSearch = new List<SearchCondition>
                {
                    new SearchCondition { PropertyName = "Kind", PropertyValue = (int)ReportKind.TopN },
                    new SearchCondition { PropertyName = "UsrGrpId", PropertyValue = group }
                }
            };
            int pageCount, count;

            ReportInfo report = client.GetReportInfoList(out pageCount, out count, 1, 10, search).Single(r => r.Name == "top ten");
            // The count is taken within the group and kind, so 1 shows the name was stored as
            // given.
            Assert.Equal(1, client.GetReportInfoCountByName(group, ReportKind.TopN, "top ten"));

            client.DeleteReportInfo(report._id);
            // The same search runs again after the delete, and the report's absence is checked by
            // id.
            Assert.DoesNotContain(client.GetReportInfoList(out pageCount, out count, 1, 10, search), r => r._id == report._id);
        }
    }
}
