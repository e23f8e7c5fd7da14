/*
 * Runs each example's Main with no arguments, captures console output in a StringWriter, and
 * checks the text: an exact greeting, three names, and the query example's results.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class Tests{
	static string run(Action<string[]> main){
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		main(new string[0]);
		return salida.ToString();
	}

	[Fact]
	public void helloWorld(){
		Assert.Equal("Hello World!!!\n", run(HelloWorld.HelloWorld.Main));
	}

	[Fact]
	public void usoMySQL(){
		string salida = run(DefaultNamespace.usoMySQL.Main);
		foreach (string nombre in new[]{"Alonso", "Sainz", "Hamilton"})
			Assert.Contains("Nombre: " + nombre + "\n", salida);
	}

	[Fact]
	public void queryAPI(){
		// Blank lines and lines starting with Obtener are dropped, and the count prefix is
		// stripped, so each count stays as a bare number before its cyclists.
		var lineas = run(usoBBDD.QueryAPI.Main).Split('\n').Where(l => l != "" && !l.StartsWith("Obtener"));
		Assert.Equal("5|Heras 38|Freire 34|Valverde 30|Contador 24|Olano 38|1|Freire 34|0|2|Heras 38|Olano 38"
			+ "|4|Heras 38|Valverde 30|Contador 24|Olano 38|3|Heras 38|Freire 34|Olano 38|1|Heras 38"
			+ "|5|Valverde 30|Olano 38|Heras 38|Freire 34|Contador 24",
			string.Join("|", lineas).Replace("Elementos en la base de datos: ", ""));
	}
}
