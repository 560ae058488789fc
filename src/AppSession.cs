/*
 * Holds one user's session: identity, search options and message settings set up front, plus
 * runtime lists and counters kept only in memory. The constructor fills every list, so callers
 * never meet a null collection unless a setter or SetData replaces one. SetData swaps in the
 * result and log lists and stamps LastUpdate.
 */
using System;
using System.Collections.Generic;

namespace Obsalin;

public class AppSession
{
    public string Code { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Context User ini sedang broadcast ke siapa (untuk mencegah duplcate sesi)
    /// </summary>
    public string LastProcess { get; set; }
    /// <summary>
    /// Kata kunci Search Bar
    /// </summary>
    public string SearchKeyword { get; set; }
    /// <summary>
    /// Kategori Spesifik
    /// </summary>
    public string Category { get; set; }
    /// <summary>
    /// Batasi pesan hanya X penerima (0 = semua)
    /// </summary>
    public int TargetLimit { get; set; }
    /// <summary>
    /// Debug Buka Chrome Sper context user
    /// </summary>
    public bool IsDebug { get; set; }
    /// <summary>
    /// Load Gambar di Marketplace (bisa dimatikan biar cepat)
    /// </summary>
    public bool IsLoadImage { get; set; }
    /// <summary>
    /// Halaman data Page seaching
    /// </summary>
    public int Page { get; set; }
    public int ScrollKe { get; set; }
    public bool IsProcessing { get; set; }
    public bool IsStopScroll { get; set; }
    public AppSettings Cfg { get; set; } // Konfigurasi Message

    // --- RUNTIME DATA ---
    // Data-data akan hilang ketika setelah restart apps

    public List<LeadTarget> Targets { get; set; }
    public List<Lead> Results { get; set; }
    public List<Log> Logs { get; set; }
    public List<string> ListIds { get; set; }
    public List<string> ListIdsStr { get; set; }
    public int JmlInsert { get; set; }
    public int JmlUpdate { get; set; }
    public int JmlIgnored { get; set; }
    public DateTime LastUpdate { get; set; } // Untuk ping timeout di UI

    /// <summary>
    /// Starts on page 1 and scroll 1, idle and not debugging; cfg is kept as the same reference the
    /// caller passed.
    /// </summary>
    public AppSession(string code, string name, AppSettings cfg)
    {
        Code = code;
        Name = name;
        LastProcess = "";
        SearchKeyword = "";
        Category = "";
        // Defaults to 10 rather than 0, so a new session is capped at ten recipients until
        // changed, since 0 means everyone.
        TargetLimit = 10;
        IsDebug = false;
        IsLoadImage = false;
        Page = 1;
        ScrollKe = 1;
        IsProcessing = false;
        IsStopScroll = false;
        Cfg = cfg;
        Targets = new List<LeadTarget>();
        Results = new List<Lead>();
        Logs = new List<Log>();
        ListIds = new();
        ListIdsStr = new();
        JmlInsert = 0;
        JmlUpdate = 0;
        JmlIgnored = 0;
        // Stored in UTC, so any timeout check against it must use DateTime.UtcNow, not local time.
        LastUpdate = DateTime.UtcNow;
    }

    // Helper Updates
    public void SetData(List<Lead> results, List<Log> logs)
    {
        // Replaces both list references outright instead of merging; null arguments pass straight
        // through.
        Results = results;
        Logs = logs;
        LastUpdate = DateTime.UtcNow;
    }
}
