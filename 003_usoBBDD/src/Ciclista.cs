/*
 * Record of a name and age; ToString prints them space-separated.
 */
namespace usoBBDD{
	class Ciclista{
		public string nombre;
		public int edad;

		public override string ToString(){
			return nombre + " " + edad;
		}
	}
}
