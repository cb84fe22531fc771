/*
 * Trains a self-organising map on two well-separated groups of two-dimensional inputs and checks
 * that the groups win at different nodes, that a nearby input shares its group's winner, and that
 * a map rebuilt from its XML-serialised configuration picks the same winner. A second test checks
 * ClassificationPolygon's point-in-polygon test on a square.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Pelnetor.Core.MachineLearning.SOM;
using Pelnetor.Core.MachineLearning.SOM.Interfaces;

namespace Pelnetor.Core.MachineLearning.Tests
{
    public class SomTests
    {
        [Fact]
        public void TheMapTrainsAndSendsTwoGroupsToDifferentWinnersAlsoAfterSaving()
        {
            // The seeded Random makes each run draw the same random numbers, so the winners are
            // repeatable.
            var model = new MathematicalModel(200, 4, Functions.EuclideanDistance, Functions.LearningRateExponential,
                Functions.GaussianNeighbourhoodFunction, Functions.StandardiseNormalise, new Random(1));
            var inputs = new List<IInput>
            {
                new Input("a1", new List<double> { 1, 1 }), new Input("a2", new List<double> { 1.5, 1 }), new Input("a3", new List<double> { 1, 1.5 }),
                new Input("b1", new List<double> { 10, 10 }), new Input("b2", new List<double> { 9.5, 10 }), new Input("b3", new List<double> { 10, 9.5 })
            };
            // The same list is standardised, trained on and then used for the Winner lookups.
            model.StandardiseData(inputs);
            var map = new Map(model, 4, 2);
            map.Train(inputs, 0.0001);

            var a = map.Winner(inputs[0].Data);
            var b = map.Winner(inputs[3].Data);
            Assert.NotEqual((a.X, a.Y), (b.X, b.Y));
            Assert.Equal((a.X, a.Y), (map.Winner(inputs[1].Data).X, map.Winner(inputs[1].Data).Y));

            var serializer = new XmlSerializer(typeof(MapConfiguration));
            var xml = new StringWriter();
            serializer.Serialize(xml, map.GetConfiguration());
            // The reloaded map reuses the same model, so only the map configuration passes through
            // XML.
            var reloaded = new Map(model, (MapConfiguration)serializer.Deserialize(new StringReader(xml.ToString())));
            var b2 = reloaded.Winner(inputs[3].Data);
            Assert.Equal((b.X, b.Y), (b2.X, b2.Y));
        }

        [Fact]
        public void APolygonContainsOnlyPointsInside()
        {
            var square = new ClassificationPolygon("square")
            {
                Points = new[] { (0, 0), (4, 0), (4, 4), (0, 4), (0, 0) }.Select(p => new SimplePoint { X = p.Item1, Y = p.Item2 }).ToList()
            };
            Assert.True(square.ContainsPoint(new SimplePoint { X = 2, Y = 2 }));
            // (5,2) lies beyond the x = 4 edge and so outside.
            Assert.False(square.ContainsPoint(new SimplePoint { X = 5, Y = 2 }));
        }
    }
}
