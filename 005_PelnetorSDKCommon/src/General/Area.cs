/*
 * Models a polygonal area whose vertices sit in Points. Assigning a non-null list to Points
 * precomputes per-edge line coefficients, which PointInPolygon uses for the even-odd crossing test
 * behind ContainsPoint. AreaSize applies the shoelace formula to the same vertices. Move and Clone
 * assign new vertex lists, so the coefficients are rebuilt, and setting Type also sets the
 * z-order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.General
{
  public class Area : EntityUi, IArea
  {
    public static Guid EntityType = new Guid("{634D4C06-5D87-492F-9458-0EA78DE11B71}");
    
    /// <summary>
    /// Store the FolderId for where new Areas should be stored in the directory
    /// </summary>
    public static Guid FolderId = new Guid("{2FF9DA20-E7E7-4303-B4CB-E7ADF7A27D6B}");

    private List<Vector3> _points;
    private AreaTypes _type;
    /// <summary>
    /// Per-edge coefficients indexed like Points: edge i lies at x = _constant[i] + y *
    /// _multiple[i]. Editing the Points list in place leaves them stale.
    /// </summary>
    private List<double> _constant;
    private List<double> _multiple;
    public AreaTypes Type
    {
      get => _type;
      set
      {
        _type = value;
        // Alarm areas draw at z-order 250, above the 200 used for every other type.
        Ui.ZOrder = _type == AreaTypes.Alarm ? 250 : 200;
      }
    }

    public int DisarmedColour { get; set; }  // For conditionally disabled areas

    public DashTypes Dash { get; set; }

    public Vector3 PresetPosition { get; set; }

    public DisarmModes DisarmMode { get; set; }

    public bool HideDisarmPattern { get; set; }

    public bool DisableAreaTimeout { get; set; }

    public IVector3 CameraTargetPosition => Position;

    public Area()
    {
      Position = new Vector3();
      _points = new List<Vector3>();
      EntityTypeId = EntityType;
      Ui = new UiProperties
      {
        ZOrder = 200,
      };
    }

    /// <summary>
    /// Moves the position, preset, label and every vertex by the same offset. An area without a
    /// preset keeps none.
    /// </summary>
    public virtual void Move(IVector3 offset)
    {
      Position = (IVector3)Position.Plus(offset) as Vector3;
      PresetPosition = (IVector3)PresetPosition?.Plus(offset) as Vector3;
      Ui.LabelPosition = (IVector3)Ui.LabelPosition.Plus(offset) as Vector3;
      Points = Points.Select(p => (IVector3)p.Plus(offset) as Vector3).ToList();
    }

    public List<Vector3> Points
    {
      get => _points;
      set
      {
        _points = value;
        if (_points == null)
        {
          return;
        }

        PreCalcValues();
      }
    }

    public bool ContainsPoint(IVector3 vector3)
    {
      return Enabled && Points != null && PointInPolygon(vector3.X, vector3.Y);
    }

    public double AreaSize()
    {
      var points = Points.ToList();
      points.Add(Points.First());

      // Sums (x2 - x1) * (y2 + y1) round the closed ring. For the unit square
      // (0,0),(1,0),(1,1),(0,1) the terms are 0, 0, -2, 0, so the result is |-2| / 2 = 1. An empty
      // list makes First throw.
      return Math.Abs(points.Take(points.Count - 1).Select((p, i) => (points[i + 1].X - p.X) * (points[i + 1].Y + p.Y)).Sum()) / 2;
    }

    public override object Clone()
    {
      var a = (Area) base.Clone();
      a.PresetPosition = (Vector3) PresetPosition?.Clone();
      a.Points = Points.Select(p => (Vector3) p.Clone()).ToList();

      return a;
    }
    
    private void PreCalcValues()
    {
      _constant = new List<double>();
      _multiple = new List<double>();

      // j trails i and starts at the last vertex, so edge i joins the previous vertex to Points[i]
      // and the ring closes.
      var j = Points.Count - 1;
      for (var i = 0; i < Points.Count; i++)
      {
        Vector3 p1 = Points[i];
        Vector3 p2 = Points[j];
        // A horizontal edge would divide by zero here. PointInPolygon never crosses one, so these
        // placeholder values only keep the indices aligned with Points.
        if (Math.Abs(Points[j].Y - p1.Y) < double.Epsilon)
        {
          _constant.Add(p1.X);
          _multiple.Add(0);
        }
        else
        {
          // Example: p1 (0,0) and p2 (2,2) give multiple 1 and constant 0, so at y = 1 the edge
          // sits at x = 1.
          _constant.Add(p1.X - p1.Y * p2.X / (p2.Y - p1.Y) + p1.Y * p1.X / (p2.Y - p1.Y));
          _multiple.Add((p2.X - p1.X) / (p2.Y - p1.Y));
        }

        j = i;
      }
    }

    private bool PointInPolygon(double x, double y)
    {
      if (!Points.Any())
      {
        return false;
      }

      var result = false;
      bool yOdd = Points[Points.Count - 1].Y > y;
      for (var i = 0; i < Points.Count; i++)
      {
        bool oldyOdd = yOdd;
        yOdd = Points[i].Y > y;

        if (yOdd != oldyOdd)
        {
          // This edge straddles y, and each crossing left of x flips the result between inside and
          // outside.
          result ^= y * _multiple[i] + _constant[i] < x;
        }
      }

      return result;
    }
  }
}
