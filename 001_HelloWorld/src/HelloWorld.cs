/*
 * Prints one fixed greeting line to the console, then exits.
 */
using System;

namespace HelloWorld {
    public class HelloWorld{
        public HelloWorld(){}

        public static void Main(String[] args){
            Console.WriteLine("Hello World!!!");
        }
    }
}
