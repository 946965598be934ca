/*
 * Attribute restricted to classes that carries a single name string, exposed read-only through
 * Name.
 */
using System;

[AttributeUsage(AttributeTargets.Class)]
public class ClassNameAttribute : Attribute {
	private string name;

	public string Name {
		get { return name; }
	}

	public ClassNameAttribute(string name) {
		this.name = name;
	}
}
