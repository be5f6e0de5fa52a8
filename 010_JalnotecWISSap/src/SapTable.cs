/*
 * Groups parsed fields under one container name and kind, and the constructor starts Fields as an
 * empty list.
 */
namespace Jalnotec.WIS.Sap
{
    using System.Collections.Generic;

    public class SapTable
    {
        public SapTable()
        {
            Fields = new System.Collections.Generic.List<SapField>();
        }

        public SapTableType TableType { get; set; }
        public string Name { get; set; }
        public System.Collections.Generic.List<SapField> Fields { get; set; }
    }
}
