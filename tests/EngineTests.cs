/*
 * Tests the engine's public calls one behaviour at a time: evaluating statements and reading
 * values back, solving, resetting, reading files relative to the directory set by Cd, typed
 * options, the state description and the members of SELVONEXException. Most tests dispose engines
 * through using; the first test calls Close and Dispose itself. Expected numbers come from small
 * models worked by hand, such as the diet model in Models.
 */
using System;
using System.Collections.Generic;
using System.IO;
using selvonex;
using Xunit;

namespace Selvonex.Tests
{
    public class EngineTests
    {
        [Fact]
        public void CreateResetCloseDispose()
        {
            var engine = new SELVONEX();
            engine.Eval("param p := 3;");
            Assert.Equal(3, engine.GetValue("p").Dbl);
            // Reset drops declarations, so p is undefined until it is declared again, and the name
            // can then take a new value.
            engine.Reset();
            Assert.Throws<SELVONEXException>(() => engine.GetValue("p"));
            engine.Eval("param p := 4;");
            Assert.Equal(4, engine.GetValue("p").Dbl);
            engine.Close();
            engine.Dispose();
        }

        [Fact]
        public void EvalSolveAndGetValue()
        {
            var output = new List<string>();
            using (var engine = Models.Routed(output, new List<SELVONEXException>()))
            {
                engine.Eval(Models.Diet + "model; option solver glpk; solve; printf \"%s/%g\\n\", 'cost', Total; display Buy;");
                // The third argument is the precision, in decimal places, of the double
                // comparison.
                Assert.Equal(8, engine.GetValue("Total").Dbl, 9);
                Assert.Equal(1, engine.GetValue("Buy['HAM X']").Dbl, 9);
                // The & operator joins strings, so the value is a string read through Str.
                Assert.Equal("HAM X", engine.GetValue("'HAM' & ' X'").Str);
                Assert.Equal("glpk", engine.GetOption("solver"));
                // With routing on, each message arrives as kind, colon, then its whole text.
                Assert.Contains("SOLVE:optimal solution; objective Total = 8\n", output);
                Assert.Contains("PRINTF:cost/8\n", output);
                Assert.Contains("DISPLAY:Buy[BEEF].val = 2\nBuy['HAM X'].val = 1\n", output);
            }
        }

        [Fact]
        public void ErrorsThrowWithTheLineOfTheirStatement()
        {
            using (var engine = new SELVONEX())
            {
                var e = Assert.Throws<SELVONEXException>(() => engine.Eval("set I;\nparam p {I};\n\n  var x {I} >= ;\nparam q;"));
                Assert.Equal(4, e.LineNumber);
                Assert.Equal(2, e.Offset);
                Assert.Contains("syntax error", e.Message);
                // The statements before the wrong one stay; the ones after it are not run.
                Assert.Equal(1, engine.GetSets().Size);
                // q came after the error and was never run, so the map has no key for it.
                Assert.Throws<KeyNotFoundException>(() => engine.GetParameters()["q"]);
                engine.Eval("data; set I := a;");
                // p is declared but has no data for a, so reading it throws.
                e = Assert.Throws<SELVONEXException>(() => engine.GetValue("p['a']"));
                Assert.Contains("no value for p[a]", e.Message);
                e = Assert.Throws<SELVONEXException>(() => engine.GetValue("nothing"));
                Assert.Contains("nothing not defined", e.Message);
            }
        }

        [Fact]
        public void SolvesIntegerVariablesByBranchAndBound()
        {
            using (var engine = new SELVONEX())
            {
                // The LP relaxation has x = 1.5 and an objective of 1.5.
                engine.Eval("var x integer >= 0; maximize z: x; s.t. c: 2 * x <= 3;");
                // The best integer with 2x <= 3 is 1, the floor of the relaxed 1.5.
                engine.Solve();
                Assert.Equal(1, engine.GetValue("x").Dbl);
                Assert.Equal(1, engine.GetValue("z").Dbl);
            }
        }

        [Fact]
        public void ReadsModelAndDataFilesFromTheEngineDirectory()
        {
            string dir = Models.TempDir();
            File.WriteAllText(Path.Combine(dir, "m.mod"), "set I;\nparam p {I};\nvar x {i in I} >= p[i];\nminimize z: sum {i in I} x[i];\n");
            File.WriteAllText(Path.Combine(dir, "m.dat"), "set I := a b;\nparam p := a 1 b 2 c;\n");
            using (var engine = new SELVONEX())
            {
                // Cd with a path returns the new directory; with no argument it returns the
                // current one.
                Assert.Equal(dir, engine.Cd(dir));
                Assert.Equal(dir, engine.Cd());
                engine.Read("m.mod");
                var e = Assert.Throws<SELVONEXException>(() => engine.ReadData(Path.Combine(dir, "m.dat")));
                Assert.Equal(Path.Combine(dir, "m.dat"), e.SourceName);
                Assert.Equal(2, e.LineNumber);
                // The set's data, read before the wrong statement, stays.
                File.WriteAllText(Path.Combine(dir, "m.dat"), "param p := a 1 b 2;\n");
                // A relative name is found in the directory set by Cd.
                engine.ReadData("m.dat");
                engine.Solve();
                // x[a] >= 1 and x[b] >= 2, so the smallest sum is 3.
                Assert.Equal(3, engine.GetValue("z").Dbl);
                Assert.Equal(Path.GetDirectoryName(dir), engine.Cd(".."));
                Assert.Throws<SELVONEXException>(() => engine.Cd("no-such-directory"));
                // After moving up one level, m.mod is no longer found relative to the current
                // directory.
                Assert.Throws<SELVONEXException>(() => engine.Read("m.mod"));
            }
        }

        [Fact]
        public void OptionsOfEachForm()
        {
            using (var engine = new SELVONEX())
            {
                // An option that was never set reads as null, not as an error.
                Assert.Null(engine.GetOption("tries"));
                Assert.Null(engine.GetIntOption("tries"));
                engine.SetOption("tries", 3);
                engine.SetOption("gap", 0.25);
                engine.SetOption("presolve", false);
                engine.SetOption("name", "first");
                engine.Eval("option label 'a b', depth 7;");
                Assert.Equal(3, engine.GetIntOption("tries"));
                Assert.Equal(0.25, engine.GetDblOption("gap"));
                // An integer option also reads as a double.
                Assert.Equal(3.0, engine.GetDblOption("tries"));
                Assert.False(engine.GetBoolOption("presolve"));
                // A nonzero number reads as true.
                Assert.True(engine.GetBoolOption("tries"));
                Assert.Equal("a b", engine.GetOption("label"));
                // Naming an option without a value leaves it unchanged at 7.
                engine.Eval("option depth;");
                Assert.Equal(7, engine.GetIntOption("depth"));
                // A typed getter throws when the stored text does not parse as its type: 0.25 as
                // an int, first as a double, a b as a bool.
                Assert.ThrowsAny<Exception>(() => engine.GetIntOption("gap"));
                Assert.ThrowsAny<Exception>(() => engine.GetDblOption("name"));
                Assert.ThrowsAny<Exception>(() => engine.GetBoolOption("label"));
            }
        }

        [Fact]
        public void DescribesItsState()
        {
            using (var engine = new SELVONEX())
            {
                engine.Eval("var x >= 1; minimize z: x; data;");
                string before = engine.ToString();
                // Counts the two statements before data; and reports not solved until Solve.
                Assert.Contains("2 model statements", before);
                Assert.Contains("not solved", before);
                engine.Solve();
                Assert.Contains(", solved", engine.ToString());
            }
        }

        [Fact]
        public void SELVONEXExceptionConstructorsAndMembers()
        {
            var full = new SELVONEXException("model.mod", 12, 3, "bad thing");
            Assert.Equal("model.mod", full.SourceName);
            Assert.Equal(12, full.LineNumber);
            Assert.Equal(3, full.Offset);
            Assert.Equal("bad thing", full.Message);
            // what() joins source, line, offset and message with colons; with only a message it
            // gives the message alone.
            Assert.Equal("model.mod:12:3: bad thing", full.what());
            full.setSourceName("other.mod");
            Assert.Equal("other.mod", full.SourceName);
            // The copy keeps the source name changed by setSourceName.
            var copy = new SELVONEXException(full);
            Assert.Equal("other.mod", copy.SourceName);
            Assert.Equal("bad thing", copy.Message);
            Assert.Equal("cause", new SELVONEXException("cause").Message);
            Assert.Equal("cause", new SELVONEXException("cause").what());
            Assert.Equal("", new SELVONEXException().Message);
            Assert.Equal(0, new SELVONEXException().LineNumber);
        }
    }
}
