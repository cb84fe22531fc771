/*
 * Describes one backup file: when and where it was made, the versions involved, whether it can be
 * restored, and its file and record counts and retention period. The constructor sets only
 * CollectionName and the two versions. The collection name matches Entity.EntityCollection, and
 * both Version fields start as 0.0 rather than null.
 */
using System;
using System.Text.Json;

namespace Pelnetor.SDK.Common.Models;

public class BackupFileInfo
{
    public DateTime CreatedAt { get; set; }
    public string Type { get; set; }
    public string FileName { get; set; }
    public string SiteName { get; set; }
    public string CustomerName { get; set; }
    public string MachineName { get; set; }
    public string CollectionName { get; set; }
    public Version Version { get; set; }
    public Version SystemVersion { get; set; }
    public bool CanRestore { get; set; }
    public int TotalNumberOfFiles { get; set; }
    public int TotalNumberOfRecords { get; set; }
    public int RetentionDays { get; set; }

    public BackupFileInfo()
    {
        CollectionName = "Entities";
        SystemVersion = new Version();
        Version = new Version();
    }
}
