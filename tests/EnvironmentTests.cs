/*
 * Fills an Environment, walks it with its iterators, and starts an engine from it. Putting solver
 * twice keeps a single entry holding the later value.
 */
using System.Collections.Generic;
using selvonex;
using Xunit;

namespace Selvonex.Tests
{
    public class EnvironmentTests
    {
        [Fact]
        public void WalkFindAndStartAnEngineWithItsEntries()
        {
            var env = new Environment();
            env.put("solver", "glpk");
            env.put("tries", "3");
            env.put("solver", "simplex");
            var pairs = new List<string>();
            for (var it = env.begin(); it.differs(env.end()); it = it.postIncrement())
            {
                EnvironmentIteratorPair pair = it.__ref__();
                pairs.Add(pair.first + "=" + pair.second);
            }
            Assert.Equal(new[] { "solver=simplex", "tries=3" }, pairs);
            // Disposing the pair from one iterator leaves the entry readable through a new
            // iterator.
            env.begin().__ref__().Dispose();
            Assert.Equal("solver", env.begin().__ref__().first);
            Assert.True(env.find("absent").equals(env.end()));
            var second = env.begin().postIncrementBy(1);
            Assert.Equal("tries", second.__ref__().first);
            // The clone points where find's result points, here the first entry.
            var copy = env.end().Clone(env.find("solver"));
            Assert.True(copy.equals(env.begin()));
            var pair2 = new EnvironmentIteratorPair(new EnvironmentIteratorPair("a", "b"));
            pair2.second = "c";
            Assert.Equal("a=c", pair2.first + "=" + pair2.second);
            new EnvironmentIterator().Dispose();
            using (var engine = new SELVONEX(env))
            {
                // The engine starts with the entries as options, and the string 3 reads back as an
                // int.
                Assert.Equal("simplex", engine.GetOption("solver"));
                Assert.Equal(3, engine.GetIntOption("tries"));
            }
        }
    }
}
