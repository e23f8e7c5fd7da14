// Stand-in for the db4o object database: the members that QueryAPI calls, over objects kept
// in a plain XML file (one element per object, named by its full type name, one attribute per field).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using com.db4o.query;

namespace com.db4o{
	public static class Db4o{
		public static ObjectContainer openFile(string fichero){
			// This stub only loads objects from the XML file into memory and never creates or
			// writes the file, unlike db4o, whose openFile opens or creates a database file that
			// keeps stored objects.
			return new ObjectContainer(File.Exists(fichero) ? XDocument.Load(fichero).Root.Elements().Select(leer).ToList() : new List<object>());
		}

		static object leer(XElement e){
			Type t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(e.Name.LocalName)).First(x => x != null);
			object o = Activator.CreateInstance(t);
			foreach (XAttribute a in e.Attributes()){
				FieldInfo f = Query.campo(t, a.Name.LocalName);
				f.SetValue(o, Convert.ChangeType(a.Value, f.FieldType));
			}
			return o;
		}
	}

	public class ObjectContainer{
		List<object> objetos;
		internal ObjectContainer(List<object> objetos){ this.objetos = objetos; }
		public Query query(){ return new Query(objetos); }
		/// <summary>
		/// Here close only empties the shared list, so queries on the container afterwards just
		/// find nothing, unlike db4o, which throws once the container is closed.
		/// </summary>
		public void close(){ objetos.Clear(); }
	}

	public class ObjectSet{
		List<object> lista;
		int pos;
		internal ObjectSet(List<object> lista){ this.lista = lista; }
		public int size(){ return lista.Count; }
		public bool hasNext(){ return pos < lista.Count; }
		public object next(){ return lista[pos++]; }
	}
}

namespace com.db4o.query{
	public class Query{
		List<object> objetos;
		List<Constraint> restricciones = new List<Constraint>();
		Query raiz;
		string nombre, orden;
		internal Query(List<object> objetos){ this.objetos = objetos; raiz = this; }

		internal static FieldInfo campo(Type t, string nombre){
			return t.GetField(nombre, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		static object valor(object o, string nombre){
			return campo(o.GetType(), nombre)?.GetValue(o);
		}

		public Query descend(string nombre){ return new Query(objetos){ raiz = raiz, nombre = nombre }; }

		public Constraint constrain(object v){
			Constraint c = new Constraint(raiz.restricciones, nombre == null
				? o => ((Type)v).IsInstanceOfType(o) ? 0 : -1
				: o => Comparer.Default.Compare(valor(o, nombre), v));
			raiz.restricciones.Add(c);
			return c;
		}

		public Query orderDescending(){ raiz.orden = nombre; return this; }

		public ObjectSet execute(){
			IEnumerable<object> r = objetos.Where(o => restricciones.All(c => c.cumple(o)));
			if (orden != null) r = r.OrderByDescending(o => valor(o, orden));
			return new ObjectSet(r.ToList());
		}
	}

	public class Constraint{
		List<Constraint> lista;
		Func<object, int> comparar;
		bool mayor, negada;
		internal Constraint(List<Constraint> lista, Func<object, int> comparar){ this.lista = lista; this.comparar = comparar; }

		public Constraint not(){ negada = true; return this; }
		public Constraint greater(){ mayor = true; return this; }

		public Constraint and(Constraint otra){
			Constraint c = new Constraint(lista, o => cumple(o) && otra.cumple(o) ? 0 : -1);
			lista.Remove(this);
			lista.Remove(otra);
			lista.Add(c);
			return c;
		}

		internal bool cumple(object o){
			int r = comparar(o);
			return (mayor ? r > 0 : r == 0) != negada;
		}
	}
}
