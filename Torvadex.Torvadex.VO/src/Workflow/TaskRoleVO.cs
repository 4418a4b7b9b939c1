/*
 * Stores one task rule record: its code, task code, name, description, two character codes, two
 * field strings, two filter strings and a Note number. DataMember sits on the private fields, so
 * data contract serialization reads and writes them directly. Each property only passes its field
 * through, without checks.
 */
using System;
using System.Runtime.Serialization;

namespace Torvadex.Torvadex.VO.Workflow
{
	/// <summary>
    /// Representa o Value Object da classe SYW058_REGRA_TAREFA.
    /// Tabela: SYW058_REGRA_TAREFA
	/// </summary>
    [Serializable]
    [DataContract]
    public class TaskRoleVO
    {
        #region Definição de campos 

        [DataMember]
        private Int32 code;

        [DataMember]
        private Int32 task;

        [DataMember]
        private String name;

        [DataMember]
        private String description;

        /// <summary>
        /// Type and operatorType are single-character codes; a value that was never set stays '\0',
        /// the default for char.
        /// </summary>
        [DataMember]
        private char type;

        [DataMember]
        private char operatorType;

        /// <summary>
        /// The field and filter strings are stored as given and may be null; nothing here validates
        /// them.
        /// </summary>
        [DataMember]
        private String firstField;

        [DataMember]
        private String secondField;

        [DataMember]
        private String firstFilter;

        [DataMember]
        private String secondFilter;

        /// <summary>
        /// Unlike TaskHistoryVO.NoteCode this is not nullable, so an unset value reads as 0.
        /// </summary>
        [DataMember]
        private Int32 note;

        #endregion

        #region Getters & Setters 

        public Int32 Code
        {
            get { return code; }
            set { code = value; }
        }

        public Int32 Task
        {
            get { return task; }
            set { task = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Description
        {
            get { return description; }
            set { description = value; }
        }

        public char Type
        {
            get { return type; }
            set { type = value; }
        }

        public char OperatorType
        {
            get { return operatorType; }
            set { operatorType = value; }
        }

        public String FirstField
        {
            get { return firstField; }
            set { firstField = value; }
        }

        public String SecondField
        {
            get { return secondField; }
            set { secondField = value; }
        }

        public String FirstFilter
        {
            get { return firstFilter; }
            set { firstFilter = value; }
        }

        public String SecondFilter
        {
            get { return secondFilter; }
            set { secondFilter = value; }
        }

        public Int32 Note
        {
            get { return note; }
            set { note = value; }
        }

        #endregion
    }
}
