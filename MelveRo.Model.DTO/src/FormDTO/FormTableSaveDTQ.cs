/*
 * Query carrying everything needed to save changes to a form table: the worksheet changes, the
 * form, the cube and caches, the format and table managers, users, a date, a workflow instance,
 * page values and a filter. Create converts a WorksheetExecuteDTQ to this type, then fills each
 * property from its arguments and from two values read off that query. Lists, dictionaries and
 * managers are stored by reference and shared with the caller.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.WorksheetDTO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.BPM;
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Security;
using System;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormTableSaveDTQ : QueryDTO
    {
        public WorksheetDTO.WorksheetDTO Changes { get; set; }

        public Torvadex.Torvadex.VO.Forms.FormVO Form { get; set; }

        public CubeVO Cube { get; set; }

        public List<ApplicationVO> ApplicationsCache { get; set; }

        public Dictionary<int, CubeVO> CubesCache { get; set; }

        public MultiFormSourceFormatManagerVO FormatManager { get; set; }

        public FormTableManagerVO FormTableManager { get; set; }

        public UserVO User { get; set; }

        public List<UserVO> Users { get; set; }

        public DateTime Date { get; set; }

        public WorkflowInstanceVO Instance { get; set; }

        public string SourceGuid { get; set; }

        public string WorksheetInstanceSector { get; set; }

        public Dictionary<string, string> PagesValues { get; set; }

        public WorksheetFilterDTO Filter { get; set; }

        public static FormTableSaveDTQ Create(WorksheetExecuteDTQ query, List<ApplicationVO> applicationsCache, Dictionary<int, CubeVO> cubesCache, CubeVO cube, List<UserVO> users, UserVO user, Torvadex.Torvadex.VO.Forms.FormVO form,
            MultiFormSourceFormatManagerVO formatManager, FormTableManagerVO formTableManager, WorksheetDTO.WorksheetDTO changes, DateTime date, WorkflowInstanceVO instance,
            Dictionary<string, string> pagesValues, WorksheetFilterDTO filterContext)
        {
            // The conversion supplies the base query data; everything assigned after it is set
            // explicitly and overrides whatever the conversion left there.
            FormTableSaveDTQ saveDataQuery = query.To<FormTableSaveDTQ>();
            saveDataQuery.ApplicationsCache = applicationsCache;
            saveDataQuery.CubesCache = cubesCache;
            saveDataQuery.Cube = cube;
            saveDataQuery.Users = users;
            saveDataQuery.User = user;
            saveDataQuery.Form = form;
            saveDataQuery.FormatManager = formatManager;
            saveDataQuery.FormTableManager = formTableManager;
            saveDataQuery.Changes = changes;
            saveDataQuery.Date = date;
            saveDataQuery.Instance = instance;
            // SourceGuid is taken straight from the WorksheetExecuteDTQ argument rather than
            // passed in separately.
            saveDataQuery.SourceGuid = query.SourceGuid;
            // When Bag is null the sector is null; otherwise the element at index 0 is read, so a
            // non-null Bag needs at least one element.
            saveDataQuery.WorksheetInstanceSector = query.Bag?[0];
            saveDataQuery.PagesValues = pagesValues;
            saveDataQuery.Filter = filterContext;

            return saveDataQuery;
        }
    }
}
