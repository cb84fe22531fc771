using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines the interface for sime details about a site
/// </summary>
public interface ISiteConfiguration : ISimpleEntity
{
    /// <summary>
    /// Flag to determine if this is the singleton configuration
    /// </summary>
    bool SiteConfigured { get; set; }

    /// <summary>
    /// The id of the customer that the site belongs to
    /// </summary>
    Guid CustomerId { get; set; }

    /// <summary>
    /// The name of the integrator who installed the site
    /// </summary>
    string IntegratorName { get; set; }

    /// <summary>
    /// The name of the customer that the site belongs to
    /// </summary>
    string CustomerName { get; set; }

    /// <summary>
    /// A customer-defined string to identify the setup
    /// </summary>
    string CustomerReference { get; set; }

    /// <summary>
    /// The origin of the local site which everything is relative to
    /// </summary>
    GeoCoordinate Origin { get; set; }

    /// <summary>
    /// Flag to determine whether there is a background image file available for the site
    /// </summary>
    bool BackgroundImageAvailable { get; set; }

    /// <summary>
    /// The position of the top left corner of a site background image
    /// </summary>
    GeoCoordinate BackgroundImageTopLeft { get; set; }

    /// <summary>
    /// The position of the bottom right corner of a site background image
    /// </summary>
    GeoCoordinate BackgroundImageBottomRight { get; set; }

    /// <summary>
    /// The position of the top left corner of a site background image
    /// </summary>
    Vector3 BackgroundImageTopLeftPosition { get; set; }

    /// <summary>
    /// The position of the bottom right corner of a site background image
    /// </summary>
    Vector3 BackgroundImageBottomRightPosition { get; set; }

    /// <summary>  
    /// Date the background image was uploaded
    /// </summary>  
    DateTime BackgroundImageUploaded { get; set; }

    /// <summary>  
    /// Notes associated with the site
    /// </summary>  
    string SiteNotes { get; set; }
}
