/*
 * Defines a sealed attribute taking a Type, which its constructor discards.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute {
	public MonoPInvokeCallbackAttribute(Type type) {}
}
