/*
 * Keeps a per-phone JSON log of when the program and each measurement module were started and last
 * ended, with one entry per calendar day. Every update goes through RecordStartOrEndTime, which
 * holds a static write lock while it reads the file, edits the last entry and writes the whole log
 * back. On the first call of a new day it closes the old entry and appends a new one instead.
 * StartTask writes a start time and registers a background task named after the module whose
 * action writes end times, and EndTask closes that task and writes the final end time. When the
 * log cannot be loaded or has no entries, CreateNewFile starts it over with one entry for today.
 */
using Serilog;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// 记录当前电脑上选择的模块操作的起始时间和结束时间的静态类，内部创建后台线程不停的写入到JSON文件方便每日统计操作时长
    /// </summary>
    public class RecordOperationDurationHelper
    {
        /// <summary>
        /// Only the write side is used, so calls to RecordStartOrEndTime from any thread run their
        /// read, edit and save one at a time. ReadFileAsObject, SerializeObjectSaveJson and
        /// CreateNewFile do not take this lock.
        /// </summary>
        private static System.Threading.ReaderWriterLockSlim listLock = new System.Threading.ReaderWriterLockSlim();  //静态读写锁

        /// <summary>
        /// Selects whether RecordStartOrEndTime writes a module's start field or its end field.
        /// </summary>
        public enum ModifyType
        {
            RecordStartTime = 0,
            RecordEndTime = 1,
        }

        /// <summary>
        /// Member names become task names: StartTask and EndTask build "Form" + name + "Task", e.g.
        /// SPL gives FormSPLTask. The new-day switch in RecordStartOrEndTime matches those exact
        /// strings, so renaming a member breaks that match. Main maps to the TotalDuration fields
        /// and has no task-name case.
        /// </summary>
        public enum ModuleName
        {
            Main = 0,
            SPL = 1,
            RTA = 2,
            TF = 3,
            RT = 4,
            THD = 5,
            STI = 6,
            Mic = 7,
            Directivity = 8,
        }
        
        /// <summary>
        /// 读取文件并序列化为对象，如果JSON文件为空则返回对象为空
        /// </summary>
        public static Model.ActionLog ReadFileAsObject(string phone)
        {
            try
            {
                string json = Common.ActionLogHelper.GetJsonFile(phone);
                Model.ActionLog model = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ActionLog>(json);
                return model;
            }
            catch (Exception ex)
            {
                // Any failure in reading or parsing is logged and replaced by a new empty
                // ActionLog, so the caller gets an object rather than an exception.
                Log.Error(string.Format("RecordOperationDurationHelper.cs/ReadFileAsObject() Error:{0}", ex));
                Model.ActionLog model = new Model.ActionLog();
                return model;
            }
        }

        /// <summary>
        /// 序列化对象并保存至JSON文件
        /// </summary>
        public static void SerializeObjectSaveJson(string phone, Model.ActionLog entity)
        {
            try
            {
                string jsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(entity);
                Common.ActionLogHelper.SaveJson(phone, jsonStr);
            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller is not told that nothing was saved.
                Log.Error(string.Format("RecordOperationDurationHelper.cs/SerializeObjectSaveJson() Error:{0}", ex));
            }
        }


        /// <summary>
        /// 记录指定或者后台任务反射调用当前操作的界面起始和结束时间
        /// </summary>
        public static void RecordStartOrEndTime(string phone, ModifyType modifyType, ModuleName moduleName)
        {
            // Set to true only after the file was read and parsed and its last entry was found.
            // The catch block uses it to tell a log that could not be loaded, which may be
            // rebuilt, from a later failure, which is only logged.
            bool loaded = false;
            try
            {
                // The lock spans the read, the edit and the save, so two callers cannot load the
                // same log and have one save overwrite the other's change.
                listLock.EnterWriteLock();
                string jsonStr = Common.ActionLogHelper.GetJsonFile(phone);
                Model.ActionLog model = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ActionLog>(jsonStr);
                // Only the last entry is edited, because new days are appended at the end. Last()
                // throws on an empty list, which leaves loaded false.
                Model.ActionLogList item = model.ActionLogLists.Last();
                loaded = true;
                // Dates are compared as yyyy-MM-dd strings of local time, so a new entry begins at
                // local midnight.
                if (item.DateDay.Equals(DateTime.Now.ToString("yyyy-MM-dd")))
                {
                    switch (modifyType)
                    {
                        case ModifyType.RecordStartTime:
                            // Each call overwrites the field, so if a module is started twice in
                            // one day only the latest start is kept.
                            string startTime3 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            switch (moduleName)
                            {
                                case ModuleName.Main:
                                    item.TotalDurationStartTime = startTime3;
                                    break;
                                case ModuleName.SPL:
                                    item.SplStartTime = startTime3;
                                    break;
                                case ModuleName.RTA:
                                    item.RtaStartTime = startTime3;
                                    break;
                                case ModuleName.TF:
                                    item.TfStartTime = startTime3;
                                    break;
                                case ModuleName.RT:
                                    item.ReverbStartTime = startTime3;
                                    break;
                                case ModuleName.THD:
                                    item.ThdStartTime = startTime3;
                                    break;
                                case ModuleName.STI:
                                    item.StiStartTime = startTime3;
                                    break;
                                case ModuleName.Mic:
                                    item.MicStartTime = startTime3;
                                    break;
                                case ModuleName.Directivity:
                                    item.DirectivityStartTime = startTime3;
                                    break;
                            }
                            break;
                        case ModifyType.RecordEndTime:
                            // Repeated end writes move the end time forward; the stored value is
                            // the time of the last call.
                            string endTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            switch (moduleName)
                            {
                                case ModuleName.Main:
                                    item.TotalDurationEndTime = endTime;
                                    break;
                                case ModuleName.SPL:
                                    item.SplEndTime = endTime;
                                    break;
                                case ModuleName.RTA:
                                    item.RtaEndTime = endTime;
                                    break;
                                case ModuleName.TF:
                                    item.TfEndTime = endTime;
                                    break;
                                case ModuleName.RT:
                                    item.ReverbEndTime = endTime;
                                    break;
                                case ModuleName.THD:
                                    item.ThdEndTime = endTime;
                                    break;
                                case ModuleName.STI:
                                    item.StiEndTime = endTime;
                                    break;
                                case ModuleName.Mic:
                                    item.MicEndTime = endTime;
                                    break;
                                case ModuleName.Directivity:
                                    item.DirectivityEndTime = endTime;
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    DateTime now = DateTime.Now;
                    // On the first call of a new day the previous entry is closed at 23:59:59 of
                    // its own day, e.g. DateDay 2000-01-01 gives "2000-01-01 23:59:59", even if
                    // the last entry is older than one day.
                    item.TotalDurationEndTime = item.DateDay + " 23:59:59";
                    // This entry has the same fields that CreateNewFile builds; keep the two in
                    // step. The modifyType and moduleName passed to this call are not written in
                    // this branch.
                    Model.ActionLogList newItem = new Model.ActionLogList()
                    {
                        Phone = phone,
                        UnitId = "4028a89e-83446876-0183-4468760f-0000",
                        Hardware = new Common.ComputerInfoQuery().GetComputerSerialNo(),
                        DateDay = now.ToString("yyyy-MM-dd"),
                        TotalDurationStartTime = now.ToString("yyyy-MM-dd HH:mm:ss"),
                        LoginNum = 1,
                    };
                    // Modules whose background task is listed get a start time on the new entry.
                    // For example, with FormRTATask running across midnight, the new day's
                    // RtaStartTime is the moment of this call.
                    if (Common.TaskHelper.GetTaskName() != null)
                    {
                        var list = Common.TaskHelper.GetTaskName();
                        string startTime2 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        foreach (string taskName in list)
                        {
                            switch (taskName)
                            {
                                case "FormSPLTask":
                                    newItem.SplStartTime = startTime2;
                                    break;
                                case "FormRTATask":
                                    newItem.RtaStartTime = startTime2;
                                    break;
                                case "FormTHDTask":
                                    newItem.ThdStartTime = startTime2;
                                    break;
                                case "FormSTITask":
                                    newItem.StiStartTime = startTime2;
                                    break;
                                case "FormMicTask":
                                    newItem.MicStartTime = startTime2;
                                    break;
                                case "FormTFTask":
                                    newItem.TfStartTime = startTime2;
                                    break;
                                case "FormRTTask":
                                    newItem.ReverbStartTime = startTime2;
                                    break;
                                case "FormDirectivityTask":
                                    newItem.DirectivityStartTime = startTime2;
                                    break;
                            }
                        }
                    }
                    // Appending makes the new entry the one that Last() returns on every later
                    // call that day.
                    model.ActionLogLists.Add(newItem);
                }
                // The whole log, with every loaded day, is serialized and saved, not only the
                // edited entry.
                string jsonStr1 = Newtonsoft.Json.JsonConvert.SerializeObject(model);
                Common.ActionLogHelper.SaveJson(phone, jsonStr1);
                listLock.ExitWriteLock();
            }
            catch (Exception ex)
            {
                // If the existing log is missing or holds no entries, it is replaced by a fresh
                // one-day log.
                listLock.ExitWriteLock();
                Log.Error(string.Format("RecordOperationDurationHelper.cs/RecordStartOrEndTime() Error:{0}", ex));
                // A log that is missing or cannot be parsed is rebuilt. Other IOExceptions during
                // loading, such as the file being in use, leave the existing file alone rather
                // than overwriting it with a one-entry log. CreateNewFile runs after the lock has
                // been released.
                if (!loaded && (!(ex is System.IO.IOException) || ex is System.IO.FileNotFoundException || ex is System.IO.DirectoryNotFoundException))
                    CreateNewFile(phone);
            }
        }

        /// <summary>
        /// 创建新的JSON文件
        /// </summary>
        public static void CreateNewFile(string phone)
        {
            try
            {
                // Builds a log with a single entry for today and saves it through
                // SerializeObjectSaveJson, which only logs errors.
                DateTime now = DateTime.Now;
                Model.ActionLogList actionLogList = new Model.ActionLogList()
                {
                    Phone = phone,
                    UnitId = "4028a89e-83446876-0183-4468760f-0000",
                    Hardware = new Common.ComputerInfoQuery().GetComputerSerialNo(),
                    DateDay = now.ToString("yyyy-MM-dd"),
                    TotalDurationStartTime = now.ToString("yyyy-MM-dd HH:mm:ss"),
                    LoginNum = 1,
                };
                System.Collections.Generic.List<Model.ActionLogList> list = new System.Collections.Generic.List<Model.ActionLogList>();
                list.Add(actionLogList);
                Model.ActionLog actionLog = new Model.ActionLog
                {
                    ActionLogLists = list,
                };
                SerializeObjectSaveJson(phone, actionLog);
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("RecordOperationDurationHelper.cs/CreateNewFile() Error:{0}", ex));
            }
        }

        /// <summary>
        /// 创建后台任务持续记录界面操作时间
        /// </summary>
        /// <param name="phone"></param>
        /// <param name="moduleName"></param>
        public static void StartTask(string phone, ModuleName moduleName)
        {
            // The start is written first. The registered action then writes an end time for the
            // same module each time it runs, e.g. ModuleName.THD registers FormTHDTask.
            RecordStartOrEndTime(phone, ModifyType.RecordStartTime, moduleName);
            Common.TaskHelper.CreateTaskOne($"Form{moduleName.ToString()}Task", () => {
                RecordStartOrEndTime(phone, ModifyType.RecordEndTime, moduleName);
            }, TaskCreationOptions.None, 10000);
        }

        /// <summary>
        /// 取消后台任务
        /// </summary>
        public static void EndTask(string phone, ModuleName moduleName)
        {
            // The task is closed before the last end write, because a run after that write would
            // move the end time again. The name must be built exactly as in StartTask.
            Common.TaskHelper.CloseTaskOne($"Form{moduleName.ToString()}Task", 10);
            RecordStartOrEndTime(phone, ModifyType.RecordEndTime, moduleName);
        }

    }
}
