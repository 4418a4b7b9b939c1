/*
 * Caches tasks, task links, holidays and workday counts in memory for reuse. Tasks are indexed
 * twice, by application and scenario and by application, scenario and entity; LoadTasks fills both
 * together, and GetTasks reads the entity index once it holds anything. Links and holidays count
 * as loaded when their field is not null, and workday counts are keyed by date, so callers check
 * the matching Is... method before loading or retrieving.
 */
using System;
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Workflow
{
    public class TaskCacheVO
    {
        /// <summary>
        /// Maps application code to scenario code to the task list passed to LoadTasks; the list is
        /// stored by reference, not copied.
        /// </summary>
        Dictionary<int, Dictionary<int, List<TaskVO>>> _tasks = new Dictionary<int,Dictionary<int,List<TaskVO>>>();
        /// <summary>
        /// Maps application code to scenario code to entity code to the tasks of that entity, and
        /// is rebuilt for a scenario on every load.
        /// </summary>
        Dictionary<int, Dictionary<int, Dictionary<int, List<TaskVO>>>> _tasksApplicationScenarioEntity = new Dictionary<int, Dictionary<int, Dictionary<int, List<TaskVO>>>>();
        List<HolidayVO> _holidays;
        List<TaskLinkVO> _taskLinks;
        Dictionary<DateTime, int> _workdaysFromNow = new Dictionary<DateTime, int>();
        public TaskCacheVO(){ }
        
        public bool HasTasksLoaded(int applicationCode, int scenarioCode)
        {
            if (!_tasks.ContainsKey(applicationCode)) { return false; }
            return _tasks[applicationCode].ContainsKey(scenarioCode);
        }

        /// <summary>
        /// Loads a list only when it is non-empty and every task has the given application code and
        /// the scenario of the first task; any other list is ignored without notice.
        /// </summary>
        public void LoadTasks(int applicationCode, List<TaskVO> tasks)
        {
            if (tasks.Count == 0) { return; }
            int scenarioCode = tasks[0].Scenario;            
            if (tasks.Count != tasks.FindAll(t => t.ApplicationCode == applicationCode && t.Scenario == scenarioCode).Count) { return; }
            LoadTasks(applicationCode, scenarioCode, tasks);
        }

        /// <summary>
        /// A later load for the same application and scenario replaces the earlier list in both
        /// indexes.
        /// </summary>
        public void LoadTasks(int applicationCode, int scenarioCode, List<TaskVO> tasks)
        {
            //Tasks by Application and Scenario
            if (!_tasks.ContainsKey(applicationCode)) { _tasks.Add(applicationCode, new Dictionary<int,List<TaskVO>>()); }
            Dictionary<int, List<TaskVO>> applicationScenario = _tasks[applicationCode];
            if (!applicationScenario.ContainsKey(scenarioCode)) { applicationScenario.Add(scenarioCode, tasks); }
            else { applicationScenario[scenarioCode] = tasks; }

            LoadTasksApplicationScenarioEntity(applicationCode, scenarioCode, tasks);
        }

        private void LoadTasksApplicationScenarioEntity(int applicationCode, int scenarioCode, List<TaskVO> tasks)
        {
            //Tasks by Application, Scenario and Entity
            if (!_tasksApplicationScenarioEntity.ContainsKey(applicationCode)) { _tasksApplicationScenarioEntity.Add(applicationCode, new Dictionary<int, Dictionary<int, List<TaskVO>>>()); }
            Dictionary<int, Dictionary<int, List<TaskVO>>> applicationScenario = _tasksApplicationScenarioEntity[applicationCode];
            // Assigning a fresh dictionary drops the entity lists from an earlier load of this
            // scenario, so a task left out of the new list does not stay cached.
            applicationScenario[scenarioCode] = new Dictionary<int, List<TaskVO>>();
            Dictionary<int, List<TaskVO>> applicationScenarioEntity = applicationScenario[scenarioCode];
            for (int i = 0; i < tasks.Count; i++)
            {
                TaskVO task = tasks[i];
                if (!applicationScenarioEntity.ContainsKey(task.Entity)) { applicationScenarioEntity.Add(task.Entity, new List<TaskVO>()); }
                applicationScenarioEntity[task.Entity].Add(task);
            }
        }

        /// <summary>
        /// Searches every cached scenario of the application and returns the first task with that
        /// code, or null when none matches.
        /// </summary>
        public TaskVO GetTask(int applicationCode, int taskCode)
        {
            if (!_tasks.ContainsKey(applicationCode)) { return null; }
            foreach (var item in _tasks[applicationCode])
            {
                TaskVO task = item.Value.Find(t=>t.Code == taskCode);
                if (task != null) { return task; }
            }
            return null;
        }

        public List<TaskVO> GetTasks(int applicationCode, int scenarioCode, int entityCode)
        {
            // Every load fills the entity index, so once anything is cached this branch answers
            // every call; the filter below runs only while nothing has been loaded.
            if (_tasksApplicationScenarioEntity.Count > 0) { return GetTasksApplicationScenarioEntity(applicationCode, scenarioCode, entityCode); }
            
            if (!_tasks.ContainsKey(applicationCode)) { return new List<TaskVO>(); }
            Dictionary<int, List<TaskVO>> scenario = _tasks[applicationCode];
            if (scenario.ContainsKey(scenarioCode))
            {
                return scenario[scenarioCode].FindAll(t => t.Entity == entityCode);
            }
            return new List<TaskVO>();
        }

        private List<TaskVO> GetTasksApplicationScenarioEntity(int applicationCode, int scenarioCode, int entityCode)
        {
            if (!_tasksApplicationScenarioEntity.ContainsKey(applicationCode)) { return new List<TaskVO>(); }
            Dictionary<int, Dictionary<int, List<TaskVO>>> application = _tasksApplicationScenarioEntity[applicationCode];
            if (!application.ContainsKey(scenarioCode)) { return new List<TaskVO>(); }
            Dictionary<int, List<TaskVO>> scenario = application[scenarioCode];
            if (!scenario.ContainsKey(entityCode)) { return new List<TaskVO>(); }
            // Returns the cached list itself, so a caller that modifies it changes the cache.
            return scenario[entityCode];
        }

        /// <summary>
        /// Null means not loaded, here and for holidays; passing null to the Load method returns
        /// the cache to that state.
        /// </summary>
        public bool IsTaskLinksLoaded()
        {
            return _taskLinks != null;
        }
        
        public void LoadTaskLinks(List<TaskLinkVO> taskLinks)
        {
            _taskLinks = taskLinks;
        }

        public List<TaskLinkVO> GetTaskLinks()
        {
            return _taskLinks;
        }
        public bool IsLoadedHolidays()
        {
            return _holidays != null;
        }

        public void LoadHolidays(List<HolidayVO> holidays)
        {
            _holidays = holidays;
        }

        public List<HolidayVO> RetrieveHolidays()
        {
            return _holidays;
        }

        public bool IsLoadedWorkdaysFromNow(DateTime date)
        {
            return _workdaysFromNow.ContainsKey(date);
        }

        /// <summary>
        /// Dictionary.Add throws if the date is already present, so check IsLoadedWorkdaysFromNow
        /// first.
        /// </summary>
        public void LoadWorkdaysFromNow(DateTime date, int workdays)
        {
            _workdaysFromNow.Add(date, workdays);
        }

        public int RetrieveWorkdaysFromNow(DateTime date)
        {
            // Throws KeyNotFoundException for a date that was never loaded.
            return _workdaysFromNow[date];
        }
    }
}
