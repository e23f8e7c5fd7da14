/*
 * Opens the db4o file ciclistas.yap, runs a fixed series of queries over stored Ciclista objects
 * and prints each result through listResult. Each query is narrowed with constrain, descend into a
 * field, and run with execute. The container is closed in finally, even when a query throws.
 */
using System;
using com.db4o;
using com.db4o.query;
namespace usoBBDD{
	class QueryAPI{
		public QueryAPI(){}

		/// <summary>
		/// Prints the count first, then walks the set with hasNext and next.
		/// </summary>
		public static void listResult(ObjectSet result){
			Console.WriteLine("Elementos en la base de datos: " + result.size());
			while(result.hasNext())
				Console.WriteLine(result.next());
		}

		public static void Main(string[] args){
			ObjectContainer l_db = Db4o.openFile("ciclistas.yap");

			try{
				Console.WriteLine("\nObtener todos los ciclistas...");
				Query query = l_db.query();
				query.constrain(typeof(Ciclista));
				ObjectSet result = query.execute();
				listResult(result);

				Console.WriteLine("\nObtener ciclista por nombre...");
				// This reuses query, so the type constraint stays and the name constraint is added
				// to it.
				query.constrain(typeof(Ciclista));
				query.descend("nombre").constrain("Freire");
				result = query.execute();
				listResult(result);
				
				
				Console.WriteLine("\nObtener ciclista por edad(38 anyos)...");
				// Still the first query, so this asks for name Freire and age 38 together.
				query.constrain(typeof(Ciclista));
				query.descend("edad").constrain(38);
				result = query.execute();
				listResult(result);
				
				Console.WriteLine("\nObtener ciclista por edad(38 anyos)...");
				Query query2 = l_db.query();
				query2.constrain(typeof(Ciclista));
				query2.descend("edad").constrain(38);
				result = query2.execute();
				listResult(result);
				
				Console.WriteLine("\nObtener ciclista por nombre...");
				Query query3 = l_db.query();
				query3.constrain(typeof(Ciclista));
				// not inverts the name constraint, returning every Ciclista not named Freire.
				query3.descend("nombre").constrain("Freire").not();
				result = query3.execute();
				listResult(result);
				
				Console.WriteLine("\nObtener ciclistas mayores de 30 anyos...");
				Query query4 = l_db.query();
				query4.constrain(typeof(Ciclista));
				// greater is strict, so age 30 is excluded.
				query4.descend("edad").constrain(30).greater();
				result = query4.execute();
				listResult(result);
				
				Console.WriteLine("\nObtener ciclistas que se llamen Heras y tengan 38 años ...");
				Query query5 = l_db.query();
				query5.constrain(typeof(Ciclista));
				Constraint constr = query5.descend("nombre").constrain("Heras");
				// and joins this to the name constraint; both must hold.
				query5.descend("edad").constrain(38).and(constr);
				result = query5.execute();
				listResult(result);
					
				Console.WriteLine("\nObtener todos los ciclistas en descendente por nombre ...");
				Query query6 = l_db.query();
				query6.constrain(typeof(Ciclista));
				// Only the type constraint filters here; results come back sorted by name, Z
				// before A.
				query6.descend("nombre").orderDescending();
				result = query6.execute();
				listResult(result);

			}finally{
				l_db.close();

			}
		}
	}
}
