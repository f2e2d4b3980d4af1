// Stands in for the inspector Separator attribute ([Separator] / [Separator("title")] on fields); it
// only marks the field, nothing draws it here.
using System;

[AttributeUsage (AttributeTargets.Field, AllowMultiple = true)]
public class SeparatorAttribute : Attribute {

	public SeparatorAttribute () {
	}

	public SeparatorAttribute (string title) {
	}

}
