// Stand-in for NGUI's DoNotObfuscateNGUI attribute: it only marks types for an obfuscator.
using System;

[AttributeUsage(AttributeTargets.All)]
public class DoNotObfuscateNGUI : Attribute
{
}
