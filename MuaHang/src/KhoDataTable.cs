/*
 * Holds a DataTable, a string key and khoID, defaulting to null, empty and Guid.Empty.
 */
using System;

using System.Data;

namespace MuaHang {
    class KhoDataTable {
        public DataTable table = null;
        public string key = "";
        public Guid khoID = Guid.Empty;
        public KhoDataTable() { }
    }
}
