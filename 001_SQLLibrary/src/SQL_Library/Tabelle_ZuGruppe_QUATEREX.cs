/*
 * Manages a SQLite table of named groups, each with a description and an auto-numbered IDX. Rows
 * can be added from a typed record or a DataRow, listed into a DataTable sorted by name, looked up
 * by name, updated or deleted by IDX, or cleared. Each method rewrites the caller's command and
 * reports any failure as false.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace SQL_Library
{
	public class Tabelle_ZuGruppe_QUATEREX
	{
		/// <summary>
		/// IDX is an AUTOINCREMENT primary key, so SQLite assigns it and does not reuse the numbers
		/// of deleted rows. Passing setFirst as false creates the table without writing the version
		/// entry.
		/// </summary>
		public static bool Create(SQLiteCommand command,bool setFirst = true)
		{
			try
			{
				command.CommandText = string.Format(@"CREATE TABLE IF NOT EXISTS {0} 
                                    (
                                        {1} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,
                                        {2} {4},
                                        {3} {4}
                                    )",
				Const.TabelleSql.QUATEREX_ZGRUPPE,
				Const.ZuGruppeFN.IDX,
                Const.ZuGruppeFN.NAME,
				Const.ZuGruppeFN.BESCHREIBUNG,
                "TEXT");
				command.ExecuteNonQuery();
                if (setFirst)
                {
                    if (!Tabelle_Version.SetFirst(command, Const.TabelleSql.QUATEREX_ZGRUPPE, 1, "First")) return false;
                }
				return true;
			}
			catch
			{
				return false;
			}
		}

		private static void AddParameter(SQLiteCommand command, string name, object value)
		{
			command.Parameters.AddWithValue(name, Convert.ToString(value));
		}

		/// <summary>
		/// Only the name and description are inserted. SQLite chooses the new IDX, so ds.IDX is
		/// ignored and is not set to the assigned number.
		/// </summary>
		public static bool Insert(SQLiteCommand command, Typ.TabelleZuGruppe ds)
		{
			try
			{
				command.CommandText = string.Format(@"INSERT INTO {0} ({1},{2}) VALUES (@name,@beschreibung)",
				Const.TabelleSql.QUATEREX_ZGRUPPE,
				Const.ZuGruppeFN.NAME,
                Const.ZuGruppeFN.BESCHREIBUNG);
				command.Parameters.Clear();
				AddParameter(command, "@name", ds.Name);
				AddParameter(command, "@beschreibung", ds.Beschreibung);
				command.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
		}

		
		/// <summary>
		/// Any IDX in the row is ignored too, so a row copied from elsewhere receives a new number
		/// here.
		/// </summary>
		public static bool Insert(SQLiteCommand command, DataRow row)
		{
			try
			{
				command.CommandText = string.Format(@"INSERT INTO {0} ({1},{2}) VALUES (@name,@beschreibung)",
				Const.TabelleSql.QUATEREX_ZGRUPPE,
				Const.ZuGruppeFN.NAME,
				Const.ZuGruppeFN.BESCHREIBUNG);
				command.Parameters.Clear();
				AddParameter(command, "@name", row[Const.ZuGruppeFN.NAME]);
				AddParameter(command, "@beschreibung", row[Const.ZuGruppeFN.BESCHREIBUNG]);
				command.ExecuteNonQuery();
				return true;
			}
			catch {return false;}
		}

		/// <summary>
		/// Replaces dt with a new table named after the SQL table and fills it with every row,
		/// ordered by name. The adapter opens and closes the connection itself if it is closed.
		/// </summary>
		public static bool SelectAll(SQLiteConnection connection,ref DataTable dt)
		{
			try
			{
				SQLiteDataAdapter dataAdapter =
               new SQLiteDataAdapter(String.Format("SELECT * FROM {0} ORDER BY {1}", Const.TabelleSql.QUATEREX_ZGRUPPE, Const.ZuGruppeFN.NAME),
					connection);
				dt = new DataTable(Const.TabelleSql.QUATEREX_ZGRUPPE);
				dataAdapter.Fill(dt);
				return true;
			}
			catch
			{
				return false;
			}
		}
		

		/// <summary>
		/// Looks up the row by ds.Name only; if several rows share that name, the first one read is
		/// used.
		/// </summary>
		public static bool Select_Name(SQLiteCommand command,ref Typ.TabelleZuGruppe ds)
		{
			SQLiteDataReader f_reader = null;
			try
			{
				command.CommandText = string.Format(@"SELECT * FROM {0} WHERE {1}=@name",
				Const.TabelleSql.QUATEREX_ZGRUPPE,
                Const.ZuGruppeFN.NAME);
				command.Parameters.Clear();
				AddParameter(command, "@name", ds.Name);
				f_reader = command.ExecuteReader();

				f_reader.Read();
				// ds is replaced before any field is read. When no row matches, the next access
				// throws, so the caller is left with a new blank object and a false result.
				ds = new Typ.TabelleZuGruppe();
				ds.IDX = Convert.ToInt32(f_reader[Const.ZuGruppeFN.IDX]);
				ds.Name = f_reader[Const.ZuGruppeFN.NAME].ToString();
                ds.Beschreibung = f_reader[Const.ZuGruppeFN.BESCHREIBUNG].ToString();
				f_reader.Close();
				f_reader.Dispose();
				return true;
			}
			catch
			{
				if (f_reader!=null)
				{
					f_reader.Close();
					f_reader.Dispose();
				}
				return false;
			}
		}

		public static bool Update(SQLiteCommand command,Typ.TabelleZuGruppe dsZuGruppe)
		{
			try
			{
				// The IDX is formatted directly into the WHERE text; if no row has that IDX,
				// nothing changes and true is still returned.
				command.CommandText = string.Format("UPDATE {0} SET '{2}'=@name, '{3}'=@beschreibung WHERE {1}={4}",
				Const.TabelleSql.QUATEREX_ZGRUPPE,
				Const.ZuGruppeFN.IDX,
				Const.ZuGruppeFN.NAME,
                Const.ZuGruppeFN.BESCHREIBUNG,
				dsZuGruppe.IDX);
				command.Parameters.Clear();
				AddParameter(command, "@name", dsZuGruppe.Name);
				AddParameter(command, "@beschreibung", dsZuGruppe.Beschreibung);
				command.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		public static bool DeleteAll(SQLiteCommand command)
		{
			try
			{
				command.CommandText = string.Format("DELETE FROM {0}",Const.TabelleSql.QUATEREX_ZGRUPPE);
				command.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
		}

		public static bool Delete(SQLiteCommand command, DataRow row)
		{
			try
			{
				// The Original version is read so that a row already marked Deleted in the
				// DataTable can still be removed by its stored IDX.
				command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}",Const.TabelleSql.QUATEREX_ZGRUPPE, Const.ZuGruppeFN.IDX, row[Const.ZuGruppeFN.IDX, DataRowVersion.Original]);
				command.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
		}


		public static bool Delete_Idx(SQLiteCommand command, int idx)
		{
			try
			{
                command.CommandText = string.Format("DELETE FROM {0} WHERE {1}={2}", Const.TabelleSql.QUATEREX_ZGRUPPE, Const.ZuGruppeFN.IDX,idx);
				command.ExecuteNonQuery();
				return true;
			}
			catch
			{
				return false;
			}
		}

	}
}
