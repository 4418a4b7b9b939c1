/*
 * Carries one worksheet operation request. It holds tab and source identifiers, the last
 * modification hash, the type, a filter and an operation name. It also holds the worksheet
 * changes, a start and length window, context lists and a model. ToDataForm turns it into a
 * DataFormWorksheetExecuteDTQ bound to a given data form.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.WorksheetDTO
{
    public class WorksheetExecuteDTQ : QueryDTO
    {
        /// <summary>
        /// These operation names are exact strings. The last two start in uppercase, unlike the
        /// rest, so a case-sensitive comparison must match them as written.
        /// </summary>
        public const string ACTION_APPLY_PAGES = "applyPages";
        public const string ACTION_DELETE_ALL = "deleteAll";
        public const string ACTION_REFRESH = "refresh";
        public const string ACTION_SAVE = "save";
        public const string ACTION_PREDICTIVE_ANALYSIS = "predictiveAnalysis";
        public const string ACTION_CREATE_DATA_COPY = "createDataCopy";
        public const string ACTION_MODEL = "model";
        public const string ACTION_DRILL = "drill";
        public const string ACTION_MASTER_DETAIL = "MasterDetail";
        public const string ACTION_CHANGE_MODE = "ChangeMode";

        public string TabGuid { get; set; }
        public string SourceGuid { get; set; }
        public string LastModificationHash { get; set; }
        public string Type { get; set; }
        public string TypeCode { get; set; }
        public WorksheetFilterDTO Filter { get; set; }
        public string Operation { get; set; }
        public WorksheetDTO Worksheet { get; set; }
        public int Start { get; set; }
        public int Length { get; set; }
        public int? InstanceCode { get; set; }
        public List<string> Context { get; set; }
        public List<string> Bag { get; set; }
        public  WorksheetTabSourceModelVO Model { get; set; }
        public string Tag { get; set; }
        public List<List<string>> ContextUnique { get; set; }

        public DataFormWorksheetExecuteDTQ ToDataForm(DataFormDTO.DataFormDTO dataForm)
        {
            // The base conversion runs first, then each property of this class is assigned by
            // hand, with DataForm last. A property added to this class is lost in the data form
            // query unless it gets its own assignment here. Reference values such as Worksheet,
            // Filter, Model and the lists are shared, not copied.
            var query = To<DataFormWorksheetExecuteDTQ>();
            query.TabGuid = TabGuid;
            query.SourceGuid= SourceGuid;
            query.LastModificationHash= LastModificationHash;
            query.Type = Type;
            query.TypeCode= TypeCode;
            query.Filter= Filter; 
            query.Operation= Operation;
            query.Worksheet= Worksheet;
            query.Start= Start;
            query.Length= Length;
            query.InstanceCode= InstanceCode; 
            query.Context= Context; 
            query.Bag= Bag;
            query.Model= Model;
            query.Tag= Tag;
            query.ContextUnique= ContextUnique;

            query.DataForm = dataForm;

            return query;
        }
    }
}
