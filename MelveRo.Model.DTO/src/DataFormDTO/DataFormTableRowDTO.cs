/*
 * Carries one row of a data form table: the form code, the row's own code and index, cell values
 * keyed by string, four nullable codes named for the previous, next, first and last rows, and a
 * row count. Every member is a plain field-backed property with no logic.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace MelveRo.Model.DTO.DataFormDTO
{
    public class DataFormTableRowDTO
    {
        private long _dataFormCode = 0;
        private Nullable<long> _code;
        private Nullable<long> _index;

        private Dictionary<string, object> _cells = null;

        public long DataFormCode { get => _dataFormCode; set => _dataFormCode = value; }
        public long? Code { get => _code; set => _code = value; }
        public long? Index { get => _index; set => _index = value; }
        public Dictionary<string, object> Cells { get => _cells; set => _cells = value; }

        public Nullable<long> CodePrevious { get => _codePrevious; set => _codePrevious = value; }
        public Nullable<long> CodeNext { get => _codeNext; set => _codeNext = value; }
        public Nullable<long> CodeFirst { get => _codeFirst; set => _codeFirst = value; }
        public Nullable<long> CodeLast { get => _codeLast; set => _codeLast = value; }

        public Nullable<long> RowsCount { get => _rowsCount; set => _rowsCount = value; }

        public DataFormTableRowDTO()
        {
            // The field initializer leaves the cells null, so this constructor is what gives each
            // new row an empty dictionary that callers can add to at once; the setter can still
            // put null back.
            _cells = new Dictionary<string, object>();
        }

        private long? _codePrevious;
        private long? _codeNext;
        private long? _codeFirst;
        private long? _codeLast;
        private long? _rowsCount;

    }
}
