/*
 * Reports whether PowerPoint COM is reachable, then prints the image path and one-line notes for
 * each slide that GetSlideData yields at the given size.
 */
using System;
using System.IO;
using Pro.Common.Mathematics;
using Pro.PPT;

// Usage: SlideData <deck.pptx> <target directory> <width> <height>
Console.WriteLine($"IsCOMAccessible: {PowerPointCOMHelper.IsCOMAccessible()}");
Directory.CreateDirectory(args[1]);
foreach (var (imagePath, notes) in PowerPointCOMHelper.GetSlideData(args[0], args[1], new Vector2<double>(int.Parse(args[2]), int.Parse(args[3]))))
    Console.WriteLine($"{imagePath}\t{notes.ReplaceLineEndings()}");
