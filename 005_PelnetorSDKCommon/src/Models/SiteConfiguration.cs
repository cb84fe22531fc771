/*
 * Site-wide configuration entity holding customer details, a geographic origin, optional
 * background image corners in both geographic and local coordinates, and notes. Construction gives
 * new Id and CustomerId values, no parent and a fixed default origin. Clone deep-copies the
 * coordinate and vector members.
 */
using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Models
{
  public class SiteConfiguration : Entity, ISiteConfiguration
  {
    public static Guid EntityType = new Guid("{50C4567F-D1AC-4125-BDEA-D36856EF931C}");

    public SiteConfiguration()
    {
      Id = Guid.NewGuid();
      ParentId = Guid.Empty;
      // CustomerId is new on each construction, so two default configurations never share one.
      CustomerId = Guid.NewGuid();
      EntityTypeId = EntityType;
      // Every new configuration starts with this same origin until it is changed.
      Origin = new GeoCoordinate(51.591277, -1.38283);
      SiteConfigured = false;
      SiteNotes = "";
    }
    public bool SiteConfigured { get; set; }
    public Guid CustomerId { get; set; }
    public string IntegratorName { get; set; }
    public string CustomerName { get; set; }
    public string CustomerReference { get; set; }
    public GeoCoordinate Origin { get; set; }
    public bool BackgroundImageAvailable { get; set; }
    public GeoCoordinate BackgroundImageTopLeft { get; set; }
    public GeoCoordinate BackgroundImageBottomRight { get; set; }
    public Vector3 BackgroundImageTopLeftPosition { get; set; }
    public Vector3 BackgroundImageBottomRightPosition { get; set; }
    public DateTime BackgroundImageUploaded { get; set; }
    public string SiteNotes { get; set; }

    public override object Clone()
    {
      var s = (SiteConfiguration) base.Clone();
      // Null corners and positions stay null in the copy, and strings and the upload time need no
      // copying.
      s.BackgroundImageBottomRight = (GeoCoordinate)BackgroundImageBottomRight?.Clone();
      s.BackgroundImageTopLeft = (GeoCoordinate)BackgroundImageTopLeft?.Clone();
      s.BackgroundImageTopLeftPosition = (Vector3)BackgroundImageTopLeftPosition?.Clone();
      s.BackgroundImageBottomRightPosition = (Vector3)BackgroundImageBottomRightPosition?.Clone();
      s.Origin = (GeoCoordinate)Origin?.Clone();

      return s;
    }
  }
}
