/*
 * Bundles an editmode string with a List of MInvoice_Upload records. The list is stored by
 * reference, so later changes to it show through data.
 */
using System.Collections.Generic;



namespace BasicForms
{
    public class MRoot_Upload
    {
        string _editmode;
        List<MInvoice_Upload> _data;

        public string editmode
        {
            get { return _editmode; }
            set { _editmode = value; }
        }
        public List<MInvoice_Upload> data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
