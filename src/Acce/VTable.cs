/*
 * Reads one DAO table definition into a VTable, registers it in a shared table list, and builds a
 * VField for each field and each index. Two tables count as equal when their names match.
 */
using WELTERIX.Acce;
using Microsoft.Office.Interop.Access.Dao;
using System;

namespace WELTERIX.Acce
{
    [Serializable]
    public class VTable
    {
        public string sName_table;
        public int recoCoun;
        public UArray raField = new UArray();

        public VTable()
        {
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            else
            {
                // If the argument is not a VTable, this cast throws InvalidCastException instead
                // of returning false.
                VTable _t = (VTable)obj;
                return this.sName_table == _t.sName_table;
            }// if
        }

        public override string ToString()
        {
            return this.sName_table;
        }

        public bool Eat_table(_TableDef _ta)
        {
            this.sName_table = _ta.Name;
            // Names starting with MSys return early, so those tables are never registered and
            // their fields are never read.
            if (this.sName_table.StartsWith("MSys"))
            {
                return false;
            }

            Flax.zz.rTable.Add(this);
            this.recoCoun = _ta.RecordCount;

            foreach (object _m in _ta.Fields)
            {
                _Field _f = (_Field)_m;
                VField _v = new VField(this);
                this.raField.Add(_v);
                _v.Eat_field(_f);
            }

            foreach (object _m in _ta.Indexes)
            {
                // Each index gets its own VField, but these are not added to raField.
                new VField(this).eatIndex((_Index)_m);
            }

            return true;
        }
    }
}
