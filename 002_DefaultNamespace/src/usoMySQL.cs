/*
 * Opens a MySQL connection to the local f1 database, reads the pilotos table and prints each row's
 * nombre column (or a message when no rows come back), then closes the reader and the connection.
 */
using System;
using MySql.Data.MySqlClient;

namespace DefaultNamespace
{
    public class usoMySQL
    {
        public usoMySQL ()
        {
        }
        
		public static void Main (string[] args)
		{
			string MyConString = "Server=localhost;" +
			"Database=f1;" +
			"User ID=usuario_demo;" +
			"Password=YOUR_PASSWORD;";
			
			MySqlConnection connection = new MySqlConnection (MyConString);
			connection.Open();
			
			MySqlCommand command = new MySqlCommand ("SELECT nombre, equipo FROM pilotos;", connection);
			MySqlDataReader reader = command.ExecuteReader(); 
			if (reader.HasRows) {	
				while (reader.Read()) {
					Console.WriteLine ("Nombre: " + reader["nombre"]);
				}
			} else {
				Console.WriteLine ("No hay datos para mostrar");
			}
			// The reader is closed first because it uses the connection while it is open.
			reader.Close ();
			reader =  null;
			command.Connection.Close ();
			connection.Close ();
			connection = null;
		}
	}
}
