/*
 * Checks the extension helpers: null-safe delegate firing, array to list, time formatting,
 * nullable number parsing, string checks and vector negation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class HelperTests : EngineTest
{
	[Fact]
	public void ExtensionHelpers()
	{
		Action nothing = null;
		nothing.Fire();
		int sum = 0;
		Action<int, int> add = (a, b) => sum = a + b;
		add.Fire(2, 3);
		Assert.Equal(5, sum);

		List<string> list = new[] { "a", "b" }.ToList();
		Assert.Equal(new List<string> { "a", "b" }, list);

		// 3725 s is 62 min 5 s; 75.25 s gives 15 s and 250 ms, with the minute dropped.
		Assert.Equal("62 : 05", 3725f.ToTimeFormat());
		Assert.Equal("15 : 250", 75.25f.ToMicroTimeFormat());
		Assert.Equal(12, "12".TryIntParse());
		Assert.Null("x".TryIntParse());
		Assert.Equal(1.5f, "1.5".TryFloatParse());
		Assert.Null("".TryDoubleParse());
		Assert.True(((string)null).emptyOrNull());
		Assert.False("a".equals("A"));
		Assert.Equal(new Vector2(-1f, 2f), new Vector2(1f, -2f).Negative());
	}
}
