/*
 * Defines a DataSet named ProfilDS with one table, Profil, of three columns: a string name and
 * decimal width and height. The table overrides the row factory so that every row it makes is a
 * ProfilRow, which is why NewProfilRow's cast holds. ProfilRow's properties read and write the
 * cells by column name and cast the stored value, so a cell that was never set holds DBNull and
 * its getter throws InvalidCastException.
 */
using System;
using System.Data;

namespace Redim_Picture
{
    // Typed DataSet of the size presets kept in ./profil.xml: the table Profil holds one row a
    // preset, with its name, width and height.
    public class ProfilDS : DataSet
    {
        private ProfilDataTable tableProfil;

        public ProfilDS()
        {
            this.DataSetName = "ProfilDS";
            this.tableProfil = new ProfilDataTable();
            // WriteXml and ReadXml only cover tables in Tables, so without this the presets would
            // be neither saved nor loaded.
            this.Tables.Add(this.tableProfil);
        }

        public ProfilDataTable Profil
        {
            get
            {
                return tableProfil;
            }
        }

        public class ProfilDataTable : DataTable
        {
            public ProfilDataTable() : base("Profil")
            {
                // These column names are also the keys in ProfilRow's indexers and the element
                // names in the XML, so renaming one means changing both.
                this.Columns.Add("Nom_profil", typeof(string));
                this.Columns.Add("Largeur", typeof(decimal));
                this.Columns.Add("Hauteur", typeof(decimal));
            }

            public ProfilRow NewProfilRow()
            {
                return (ProfilRow)this.NewRow();
            }

            // Makes every row of this table, new or read from profil.xml, a ProfilRow.
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfilRow(builder);
            }

            /// <summary>
            /// Reports the same row type that NewRowFromBuilder creates, keeping the two overrides
            /// in step.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ProfilRow);
            }
        }

        public class ProfilRow : DataRow
        {
            internal ProfilRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Nom_profil
            {
                get
                {
                    // An unset cell holds DBNull, and this cast then throws rather than returning
                    // null.
                    return (string)this["Nom_profil"];
                }
                set
                {
                    this["Nom_profil"] = value;
                }
            }
            public decimal Largeur
            {
                get
                {
                    return (decimal)this["Largeur"];
                }
                set
                {
                    // Callers may assign an int, as PresetTests does; the language converts it to
                    // decimal implicitly.
                    this["Largeur"] = value;
                }
            }
            public decimal Hauteur
            {
                get
                {
                    return (decimal)this["Hauteur"];
                }
                set
                {
                    this["Hauteur"] = value;
                }
            }
        }
    }
}
