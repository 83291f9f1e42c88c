/*
 * Checks the entity wrappers: the ordered maps of each kind of entity, each entity's description,
 * and DataFrame traffic through GetValues, SetValues, GetData and SetData. Cell and Rows turn a
 * frame into plain objects, a string or a double per cell, so whole rows compare with
 * Assert.Equal. Tests that solve the diet model see the optimum, where Buy is 2 of BEEF and 1 of
 * 'HAM X'.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using selvonex;
using selvonex.Entities;
using Xunit;

namespace Selvonex.Tests
{
    public class EntityTests
    {
        /// <summary>
        /// A new engine with the diet model and its data loaded; callers dispose it.
        /// </summary>
        static SELVONEX Diet()
        {
            var engine = new SELVONEX();
            engine.Eval(Models.Diet);
            return engine;
        }

        /// <summary>
        /// A number cell becomes a boxed double, so expected numbers must be written as doubles
        /// such as 2.0.
        /// </summary>
        static object Cell(DataFrame df, int row, int col)
        {
            Variant v = df[row, col];
            return v.IsString ? (object)v.Str : v.Dbl;
        }

        static List<object[]> Rows(DataFrame df)
        {
            // One array per row, with entries in column order.
            return Enumerable.Range(0, df.NumRows).Select(r => Enumerable.Range(0, df.NumCols).Select(c => Cell(df, r, c)).ToArray()).ToList();
        }

        [Fact]
        public void MapsEnumerateInDeclarationOrderThroughCollections()
        {
            using (var engine = Diet())
            {
                // model; leaves data mode, so new declarations are accepted after the diet data.
                engine.Eval("model; var Extra; s.t. Cap: Extra <= 1; param limit := 3;");
                var names = new List<string>();
                foreach (var p in engine.GetParameters())
                {
                    // Collecting and running finalizers during the loop checks that the walk
                    // survives them.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    names.Add(p.Name);
                }
                // Declaration order, with limit after the diet's own parameters.
                Assert.Equal(new[] { "cost", "need", "amount", "limit" }, names);
                Assert.Equal(new[] { "Buy", "Extra" }, engine.GetVariables().Select(v => v.Name));
                Assert.Equal(new[] { "Meet", "Cap" }, engine.GetConstraints().Select(c => c.Name));
                Assert.Equal(new[] { "Total" }, engine.GetObjectives().Select(o => o.Name));
                Assert.Equal(new[] { "FOOD", "NUTR" }, engine.GetSets().Select(s => s.Name));
                Assert.Equal(2, engine.GetVariables().Size);
                Assert.Equal("Cap", engine.GetConstraints()["Cap"].Name);
                // Buy is a variable, so the set map has no key for it.
                Assert.Throws<KeyNotFoundException>(() => engine.GetSets()["Buy"]);
            }
        }

        [Fact]
        public void EntitiesDescribeThemselves()
        {
            using (var engine = Diet())
            {
                Entity amount = engine.GetEntity("amount");
                Assert.Equal("amount", amount.Name);
                // ToString gives the declaration without data.
                Assert.Equal("param amount {NUTR, FOOD};", amount.ToString());
                Assert.Equal(2, amount.IndexArity);
                Assert.False(amount.IsScalar);
                // 2 nutrients times 2 foods gives 4 instances.
                Assert.Equal(4, amount.NumInstances);
                Assert.Equal(new[] { "NUTR", "FOOD" }, amount.IndexingSets);
                Assert.Equal(new[] { "FOOD" }, engine.GetVariable("Buy").IndexingSets);
                Assert.True(engine.GetObjective("Total").IsScalar);
                Assert.Equal(1, engine.GetObjective("Total").NumInstances);
                Assert.Equal(2, engine.GetParameter("cost").NumInstances);
                Assert.Equal("NUTR", engine.GetSet("NUTR").Name);
                Assert.Contains("nothing", Assert.ThrowsAny<Exception>(() => engine.GetEntity("nothing")).Message);
                // Asking for an entity as the wrong kind throws, with its name in the message.
                Assert.Contains("Buy", Assert.ThrowsAny<Exception>(() => engine.GetParameter("Buy")).Message);
            }
        }

        [Fact]
        public void GetValuesGivesIndexColumnsThenValuesOrSuffixes()
        {
            using (var engine = Diet())
            {
                engine.Solve();
                DataFrame buy = engine.GetVariable("Buy").GetValues();
                // Headers are the indexing set's name, then the entity's name.
                Assert.Equal(new[] { "FOOD", "Buy" }, buy.Headers);
                Assert.Equal(new[] { new object[] { "BEEF", 2.0 }, new object[] { "HAM X", 1.0 } }, Rows(buy));
                DataFrame bounds = engine.GetVariable("Buy").GetValues("lb", "ub");
                // Suffix columns are named entity.suffix.
                Assert.Equal(new[] { "FOOD", "Buy.lb", "Buy.ub" }, bounds.Headers);
                // The bounds 0 and 10 come from the declaration of Buy.
                Assert.Equal(new object[] { "HAM X", 0.0, 10.0 }, Rows(bounds)[1]);
                DataFrame duals = engine.GetConstraint("Meet").GetValues();
                // A constraint's value is its dual; for Meet[A] it is 4/3, from solving 2yA + yB =
                // 3 and yA + 2yB = 2.
                Assert.Equal(4.0 / 3, (double)Rows(duals)[0][1], 9);
                // A scalar entity gives one row with no index columns.
                Assert.Equal(new object[] { 8.0 }, Rows(engine.GetObjective("Total").GetValues())[0]);
                Assert.Equal(new[] { new object[] { "A" }, new object[] { "B" } }, Rows(engine.GetSet("NUTR").GetValues()));
                // The rows run A BEEF, A 'HAM X', B BEEF, B 'HAM X', so row 3 is B, 'HAM X' with
                // 2.
                Assert.Equal(new object[] { "B", "HAM X", 2.0 }, Rows(engine.GetParameter("amount").GetValues())[3]);
            }
        }

        [Fact]
        public void SetValuesReplacesTheRowsGivenAndKeepsTheOthers()
        {
            using (var engine = new SELVONEX())
            {
                engine.Eval("set S; set T := S union {'z'}; param p {S}; param q {S, S} default 0; data; set S := a b; param p := a 1 b 2;");
                // The first argument is the number of index columns: two columns indexed by S,
                // then the value column q.
                var pairs = new DataFrame(2, "S", "S", "q");
                pairs.AddRow("a", "b", 7);
                engine.GetParameter("q").SetValues(pairs);
                Assert.Equal(7, engine.GetValue("q['a','b']").Dbl);
                var df = new DataFrame(1, "S", "p");
                df.AddRow("b", 20);
                // Only b is in the frame, so p['a'] keeps 1.
                engine.GetParameter("p").SetValues(df);
                Assert.Equal(1, engine.GetValue("p['a']").Dbl);
                Assert.Equal(20, engine.GetValue("p['b']").Dbl);
                df = new DataFrame(1, "S", "p");
                df.AddRow("a", 10);
                engine.GetParameter("p").SetValues(df);
                Assert.Equal(10, engine.GetValue("p['a']").Dbl);
                Assert.Equal(20, engine.GetValue("p['b']").Dbl);
                var members = new DataFrame(1, "S");
                members.AddRow("a");
                members.AddRow(2);
                // For a set, the rows replace its members, and the numeric row becomes the member
                // 2; T follows S, so card(T) counts a, 2 and z as 3.
                engine.GetSet("S").SetValues(members);
                Assert.Equal(new[] { new object[] { "a" }, new object[] { 2.0 } }, Rows(engine.GetSet("S").GetValues()));
                Assert.Equal(3, engine.GetValue("card(T)").Dbl);
                var unknown = new DataFrame(1, "S", "p");
                unknown.AddRow("c", 1);
                // c is not in S; SetValues accepts the row, but p['c'] still cannot be read.
                engine.GetParameter("p").SetValues(unknown);
                Assert.Throws<SELVONEXException>(() => engine.GetValue("p['c']"));
            }
        }

        [Fact]
        public void GetDataOfEntitiesExpressionsAndIndexedExpressions()
        {
            using (var engine = Diet())
            {
                engine.Solve();
                DataFrame entities = engine.GetData("Buy", "cost");
                Assert.Equal(new[] { "FOOD", "Buy", "cost" }, entities.Headers);
                Assert.Equal(new object[] { "BEEF", 2.0, 3.0 }, Rows(entities)[0]);
                // Unindexed expressions give one row with one column each: Total * 2 = 16, and 'x'
                // joined to card(FOOD) = 2 gives x2.
                DataFrame scalar = engine.GetData("Total * 2", "'x' & card(FOOD)");
                Assert.Equal(new[] { new object[] { 16.0, "x2" } }, Rows(scalar));
                // Each dummy index gets a column named i or j; only A, BEEF (2*2 = 4) and B, 'HAM
                // X' (2*1 = 2) pass amount > 1.
                DataFrame indexed = engine.GetData("{i in NUTR, j in FOOD: amount[i,j] > 1} amount[i,j] * Buy[j]");
                Assert.Equal(new[] { "i", "j", "amount[i,j] * Buy[j]" }, indexed.Headers);
                Assert.Equal(new[] { new object[] { "A", "BEEF", 4.0 }, new object[] { "B", "HAM X", 2.0 } }, Rows(indexed));
            }
        }

        [Fact]
        public void SetDataAssignsParametersAndTheSetOfItsRows()
        {
            using (var engine = new SELVONEX())
            {
                engine.Eval("set I; param c {I}; var x {I} >= 1; minimize z: sum {i in I} c[i] * x[i];");
                var df = new DataFrame(1, "I", "c");
                df.AddRow("a", 1);
                df.AddRow("b", 2);
                engine.SetData(df, "I");
                engine.Solve();
                Assert.Equal(3, engine.GetValue("z").Dbl);
                df = new DataFrame(1, "I", "c");
                df.AddRow("b", 5);
                // Without a set name only c changes: c[b] = 5 gives z = 1 + 5 = 6.
                engine.SetData(df);
                engine.Solve();
                Assert.Equal(6, engine.GetValue("z").Dbl);
                df = new DataFrame(1, "I", "x");
                df.AddRow("a", 5);
                // x is a variable, so assigning data to it throws.
                Assert.ThrowsAny<Exception>(() => engine.SetData(df));
            }
        }

        [Fact]
        public void DataFrameHoldsStringsAndNumbers()
        {
            var df = new DataFrame(1, "NAME", "SIZE");
            df.AddRow("a b", 1.5);
            df.AddRow("c", 2);
            Assert.Equal(2, df.NumRows);
            Assert.Equal(2, df.NumCols);
            Assert.Equal(new[] { "NAME", "SIZE" }, df.Headers);
            Assert.Equal("a b", df[0, 0].Str);
            Assert.Equal(2, df[1, 1].Dbl);
            // Columns are padded to their widest entry and joined by ' | '.
            Assert.Equal("NAME | SIZE\na b  | 1.5\nc    | 2\n", df.ToString());
            // Reading past the last row throws.
            Assert.ThrowsAny<Exception>(() => df[2, 0]);
        }

        [Fact]
        public void ReadTableReadsADeclaredCsvTableUntilReset()
        {
            string dir = Models.TempDir();
            File.WriteAllText(Path.Combine(dir, "sizes.csv"), "k,size\nsmall,1\nlarge,5\n");
            using (var engine = new SELVONEX())
            {
                engine.Cd(dir);
                engine.Eval("set K; param size {K}; table Sizes IN \"CSV\" \"sizes.csv\": K <- [k], size; set L; table Missing IN \"CSV\" \"none.csv\": L <- [k];");
                // Declaring a table reads nothing, so K has no data yet.
                Assert.Throws<SELVONEXException>(() => engine.GetValue("card(K)"));
                engine.ReadTable("Sizes");
                Assert.Equal(5, engine.GetValue("size['large']").Dbl);
                // A failing table read names the missing file, and the data Sizes read earlier
                // stays.
                Assert.Contains("none.csv", Assert.Throws<SELVONEXException>(() => engine.ReadTable("Missing")).Message);
                Assert.Equal(2, engine.GetValue("card(K)").Dbl);
                engine.Reset();
                engine.Eval("set K; table Sizes IN \"CSV\" \"sizes.csv\": K <- [k];");
                // Reset removes the data read before, and declaring the table again does not read
                // it.
                Assert.Throws<SELVONEXException>(() => engine.GetValue("card(K)"));
            }
        }
    }
}
