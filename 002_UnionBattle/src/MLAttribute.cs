using System;

// Marks an MLString text with the languages it is written for and how it is shown.
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public class MLAttribute : Attribute
{
	public LanguageType Languages;
	public string Example;
	public bool Inline;
	public string Note;
}
