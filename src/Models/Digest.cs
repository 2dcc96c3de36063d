/*
 * Keeps one process-wide static list of items, each pairing a filename with an integer status.
 */
using System.Collections.Generic;

namespace FlacDrop.Models;

static class Digest
{
    public static List<Item> Items = [];
}

class Item
{
    public string? Filename { get; set; }
    public int Status { get; set; }
}
