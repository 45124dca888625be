/*
 * Loops forever reading a file path, printing the file's bytes as a bracketed comma-separated
 * decimal list and saving that text to the same path with "Converted" appended.
 */
using System;
using System.IO;
using System.Linq;

namespace ByteArrayConverter {
    class MainClass {
        public static void Main() {
            while( true ) {
                Console.WriteLine( "File path to convert :" );
                var path = Console.ReadLine();

                try {
                    var bytes = File.ReadAllBytes( path );
                    // Bytes 72 and 105 give [72,105].
                    var convertedText = $"[{string.Join( ",", bytes )}]";

                    Console.WriteLine( convertedText );
                    File.WriteAllText( $"{path}Converted", convertedText );
                } catch( Exception ex ) {
                    Console.WriteLine( $"Couldn't proceed to converter due to \n{ex}" );
                } finally {
                    // Pauses for Enter after every attempt, whether it succeeded or failed.
                    Console.ReadLine();
                }
            }
        }
    }
}
