using System;
using System.Runtime.Serialization;
namespace Torvadex.Torvadex.VO.Workflow{[Serializable][DataContract]public class WorkflowNoteReadVO{[DataMember]public int NoteCode{get;set;}[DataMember]public string UserLogin{get;set;}public WorkflowNoteReadVO(){}public WorkflowNoteReadVO(int note,string user){this.NoteCode=note;this.UserLogin=user;}}}
