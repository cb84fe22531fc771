using System.Collections.Generic;
using System.Linq;
using GeoJSON.Text.Geometry;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Models;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class GeoJSONExtensions
    {
        public static Position ToPosition(this GeoCoordinate coordinate)
        {
            // Arguments follow the Position constructor order latitude, longitude, altitude.
            // GeoJSON output writes longitude first.
            return new Position(coordinate.Latitude, coordinate.Longitude, coordinate.Altitude);
        }


        public static Point ToPoint(this GeoCoordinate coordinate)
        {
            return new Point(coordinate.ToPosition());

        }

        public static Polygon ToPolygon(this General.Area area, GeoCoordinate origin)
        {
            var p = area.Points
                .Select(v => v.ToGeoCoordinate(origin))
                .Select(g => g.ToPosition()).ToList();
            // A GeoJSON ring must end on its first position, so the first point is repeated. First
            // throws on an empty Points collection, and a valid ring needs at least three area
            // points.
            p.Add(area.Points.First().ToGeoCoordinate(origin).ToPosition());
            var polygon = new Polygon(new List<LineString>()
                { new LineString(p) });
            return polygon;
        }

        /// <summary>
        /// This static extension Method shapes an Entity Object to a collection of type <see cref="Dictionary{TKey,TValue}">
        ///  Dictionary</see> Where [Name] key stores the Entity name,
        ///  and value adds the corresponding ui info along with Color in HTML format if exist.
        /// </summary>
        /// <param name="entity">The entity to be extended.</param>
        /// <returns>
        ///     An <see cref="Dictionary{TKey,TValue}"/></returns>
        public static Dictionary<string, object> ToInfo(this EntityUi entity)
        {

            // A colour of 0 adds no fill keys, so only the name is returned.
            if (entity.Ui.Color == 0)
            {
                Dictionary<string, object> info = new Dictionary<string, object> { { "name", entity.Name } };
                return info;
            }
            // Colour is packed ARGB. The top byte becomes an opacity from 0 to 1 and the low 24
            // bits the RGB fill, so 0x80FF8000 gives opacity 128/255 ≈ 0.502 and "#FF8000".
            var opacity = ((entity.Ui.Color & 0xFF000000) >> 24) / 255.0;
            var color = entity.Ui.Color & 0x00FFFFFF;
            Dictionary<string, object> result = new Dictionary<string, object>
            {
                { "name", entity.Name }, { "fill", $"#{color:X6}" }, { "fill-opacity", opacity }
            };

            return result;
        }

    }
}
