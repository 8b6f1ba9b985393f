/*
 * Marker attribute that can be applied only to properties and carries no data.
 */
using System;
namespace SolmeBex.Tools.Helper.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public class NoTestAttribute : Attribute
{
	public NoTestAttribute()
	{
	}
}
