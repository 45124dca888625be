/*
 * Runs the built converter as a child process, feeds it a missing path and then a real three-byte
 * file, and checks the error text, the printed array and the written file.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ByteArrayConverter {
    public class MainClassTests {
        [Fact]
        public void ReportsBadPathThenConvertsFile() {
            var path = $"{AppContext.BaseDirectory}data.bin";
            File.WriteAllBytes( path, new byte[] { 0, 1, 255 } );
            // Removes output from earlier runs so the final check sees only this run's file.
            File.Delete( $"{path}Converted" );
            using var program = Process.Start( new ProcessStartInfo( "dotnet", $"{AppContext.BaseDirectory}ByteArrayConverter.dll" ) {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            } );
            try {
                program.StandardInput.WriteLine( $"{path}Missing\n\n{path}\n" );
                var output = "";
                var prompts = 0;
                while( prompts < 3 ) {
                    var line = program.StandardOutput.ReadLine();
                    // ReadLine returns null once the output stream closes, so an early exit fails
                    // here instead of looping forever.
                    Assert.NotNull( line );
                    output += line + "\n";
                    if( line == "File path to convert :" ) prompts++;
                }

                Assert.Contains( "Couldn't proceed to converter due to \nSystem.IO.FileNotFoundException", output );
                Assert.Contains( "\n[0,1,255]\n", output );
                Assert.Equal( "[0,1,255]", File.ReadAllText( $"{path}Converted" ) );
            } finally {
                // The process is killed in every case, because reading stops at the third prompt
                // while the process may still be running.
                program.Kill();
            }
        }
    }
}
