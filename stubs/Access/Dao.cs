// Stand-in for Microsoft Access's data access objects (Microsoft.Office.Interop.Access.Dao).
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Access.Dao
{
    public class Database
    {
        public TableDefs TableDefs { get; set; } = new TableDefs();
        public QueryDefs QueryDefs { get; set; } = new QueryDefs();
        public Relations Relations { get; set; } = new Relations();
        // Not DAO: what the database file keeps besides its data objects (see Application).
        public Microsoft.Office.Interop.Access.Forms Forms { get; set; } = new Microsoft.Office.Interop.Access.Forms();
        public Microsoft.Office.Interop.Access.Reports Reports { get; set; } = new Microsoft.Office.Interop.Access.Reports();
        public Microsoft.Vbe.Interop.VBComponents VBComponents { get; set; } = new Microsoft.Vbe.Interop.VBComponents();
    }

    public class TableDefs : StubCollection<TableDef> { }

    public class _TableDef
    {
        public string Name { get; set; }
        /// <summary>
        /// RecordCount can be set in this stub; in DAO it is read-only and comes from the table.
        /// </summary>
        public int RecordCount { get; set; }
        public Fields Fields { get; set; } = new Fields();
        public Indexes Indexes { get; set; } = new Indexes();
    }

    public class TableDef : _TableDef { }

    public class Indexes : StubCollection<Index> { }

    public class Fields : StubCollection<Field> { }

    public class _Field
    {
        public string Name { get; set; }
        public string ValidationRule { get; set; } = "";
        public object DefaultValue { get; set; }
        public bool Required { get; set; }
        public short Type { get; set; }
        public Properties Properties { get; set; } = new Properties();
    }

    public class Field : _Field { }

    public class _Index
    {
        public string Name { get; set; }
        public bool Unique { get; set; }
        public bool Primary { get; set; }
    }

    public class Index : _Index { }

    public class QueryDefs : StubCollection<QueryDef> { }

    public class _QueryDef
    {
        public string Name { get; set; }
        public string SQL { get; set; }
    }

    public class QueryDef : _QueryDef { }

    public class Relations : StubCollection<Relation> { }

    public class _Relation
    {
        public int Attributes { get; set; }
        public string Table { get; set; }
        public string ForeignTable { get; set; }
        public Fields Fields { get; set; } = new Fields();
    }

    public class Relation : _Relation { }

    public class Properties : StubCollection<Property>
    {
        /// <summary>
        /// An unknown name throws ArgumentException here, where DAO raises its property-not-found
        /// error.
        /// </summary>
        [IndexerName("_Default")] public Property this[string name] => Items.Find(p => p.Name == name) ?? throw new ArgumentException(name);
    }

    public class Property
    {
        public string Name { get; set; }
        public dynamic Value { get; set; }
    }
}
