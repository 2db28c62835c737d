/*
 * Holds a DataTable, a string key and doiTacID, defaulting to null, empty and Guid.Empty.
 */
using System;
using System.Data;

namespace MuaHang {
    class NCCDataTable {
        public DataTable table = null;
        public string key = "";
        public Guid doiTacID = Guid.Empty;
        public NCCDataTable() { }
    }
}
