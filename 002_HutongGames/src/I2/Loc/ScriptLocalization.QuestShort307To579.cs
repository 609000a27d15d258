/*
 * Exposes a block of quest short-description texts as static read-only string properties, each of
 * which forwards its own key to the class's static Get method and returns whatever that call
 * yields. No state is held here: every read of a property runs Get again with a fixed key and the
 * same six trailing arguments (true, 0, true, false, null, null), so the key string is the only
 * thing that differs from one property to the next. Properties appear in ordinal string order of
 * their names rather than numeric order, which is why single- and two-digit keys such as 4, 31 and
 * 57 sit among the three-digit ones. Declaration order has no effect on behavior; callers reach
 * each value as ScriptLocalization.QuestShortDescriptionN.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		/// <summary>
		/// The getter body is the whole behavior: it hands the literal "QuestShortDescription307"
		/// to Get and returns the result as is, so a null or empty string from Get reaches the
		/// caller with no fallback added here.
		/// </summary>
		public static string QuestShortDescription307
		{
			get
			{
				// The key is a string literal, not nameof, so renaming the property leaves the
				// lookup key unchanged, and a mistyped key still compiles; the literal must match
				// the intended entry character for character.
				return Get("QuestShortDescription307", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Same shape as 307 with key "QuestShortDescription308"; only the key differs, since the
		/// six trailing arguments are identical for every property in this file.
		/// </summary>
		public static string QuestShortDescription308
		{
			get
			{
				return Get("QuestShortDescription308", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Ordinal order puts 309 directly before the two-digit 31, because comparing "309" with
		/// "31" the second characters '0' and '1' decide it.
		/// </summary>
		public static string QuestShortDescription309
		{
			get
			{
				return Get("QuestShortDescription309", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Key "QuestShortDescription31" sorts after 309 and before 310: "31" is a prefix of "310",
		/// and a shorter prefix string comes first in ordinal order. The digits are text, not a
		/// number, so 31 and 310 are unrelated keys.
		/// </summary>
		public static string QuestShortDescription31
		{
			get
			{
				return Get("QuestShortDescription31", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 310 precedes 32 because at the second digit '1' is less than '2', even though 310 is
		/// numerically the larger value.
		/// </summary>
		public static string QuestShortDescription310
		{
			get
			{
				return Get("QuestShortDescription310", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Two-digit key 32 falls between 310 and 327; comparing "32" with "327", the shorter
		/// prefix sorts first.
		/// </summary>
		public static string QuestShortDescription32
		{
			get
			{
				return Get("QuestShortDescription32", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Each access calls Get afresh; nothing in this getter caches the string, so code that
		/// needs one stable value across several uses can read the property once into a local.
		/// </summary>
		public static string QuestShortDescription327
		{
			get
			{
				return Get("QuestShortDescription327", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription328
		{
			get
			{
				return Get("QuestShortDescription328", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 329 sits before 33 since "329" and "33" first differ at the second digit, '2' against
		/// '3'.
		/// </summary>
		public static string QuestShortDescription329
		{
			get
			{
				return Get("QuestShortDescription329", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Static and get-only: callers can read QuestShortDescription33 but cannot assign it, and
		/// as a member of a static class it is reached through the type name with no instance.
		/// </summary>
		public static string QuestShortDescription33
		{
			get
			{
				return Get("QuestShortDescription33", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Like its neighbours, this passes 0 as the third argument and null for the last two;
		/// those values are constant here, so the property cannot vary its lookup by caller.
		/// </summary>
		public static string QuestShortDescription34
		{
			get
			{
				return Get("QuestShortDescription34", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription35
		{
			get
			{
				return Get("QuestShortDescription35", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 36 precedes 365 because "36" is a prefix of "365"; in ordinal order a string comes
		/// before every longer string that starts with it.
		/// </summary>
		public static string QuestShortDescription36
		{
			get
			{
				return Get("QuestShortDescription36", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Keys 365, 366, 368 and 369 run in numeric order because they share length and the prefix
		/// "36", so ordinal and numeric order agree inside such a group.
		/// </summary>
		public static string QuestShortDescription365
		{
			get
			{
				return Get("QuestShortDescription365", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription366
		{
			get
			{
				return Get("QuestShortDescription366", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription368
		{
			get
			{
				return Get("QuestShortDescription368", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription369
		{
			get
			{
				return Get("QuestShortDescription369", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 37 is placed after 369: comparing "369" with "37", the second digit '6' is less than
		/// '7'.
		/// </summary>
		public static string QuestShortDescription37
		{
			get
			{
				return Get("QuestShortDescription37", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Keys 371, 372, 374 and 375 follow 37 as longer strings with that prefix, in numeric
		/// order within their length.
		/// </summary>
		public static string QuestShortDescription371
		{
			get
			{
				return Get("QuestShortDescription371", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription372
		{
			get
			{
				return Get("QuestShortDescription372", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The int literal 0 passed third is the same across all entries; no property here computes
		/// any of its arguments.
		/// </summary>
		public static string QuestShortDescription374
		{
			get
			{
				return Get("QuestShortDescription374", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription375
		{
			get
			{
				return Get("QuestShortDescription375", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 38 comes after 375 since '7' &lt; '8' at the second position, and before 381 since it is
		/// a prefix of it.
		/// </summary>
		public static string QuestShortDescription38
		{
			get
			{
				return Get("QuestShortDescription38", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The return statement passes Get's result through untouched; any trimming or formatting a
		/// caller needs is not done in this property.
		/// </summary>
		public static string QuestShortDescription381
		{
			get
			{
				return Get("QuestShortDescription381", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription382
		{
			get
			{
				return Get("QuestShortDescription382", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription383
		{
			get
			{
				return Get("QuestShortDescription383", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription384
		{
			get
			{
				return Get("QuestShortDescription384", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription385
		{
			get
			{
				return Get("QuestShortDescription385", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription386
		{
			get
			{
				return Get("QuestShortDescription386", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription387
		{
			get
			{
				return Get("QuestShortDescription387", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription388
		{
			get
			{
				return Get("QuestShortDescription388", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription389
		{
			get
			{
				return Get("QuestShortDescription389", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 39 appears between 389 and 390 by the same rule: at the second digit '8' &lt; '9', then
		/// "39" is a prefix of "390".
		/// </summary>
		public static string QuestShortDescription39
		{
			get
			{
				return Get("QuestShortDescription39", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// From 390 to 399 every key has three digits and shares the prefix "39", so this stretch
		/// reads in plain numeric order.
		/// </summary>
		public static string QuestShortDescription390
		{
			get
			{
				return Get("QuestShortDescription390", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Reading QuestShortDescription391 in a loop repeats the Get call each iteration, since
		/// the getter keeps no result between calls.
		/// </summary>
		public static string QuestShortDescription391
		{
			get
			{
				return Get("QuestShortDescription391", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription392
		{
			get
			{
				return Get("QuestShortDescription392", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription393
		{
			get
			{
				return Get("QuestShortDescription393", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription394
		{
			get
			{
				return Get("QuestShortDescription394", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription395
		{
			get
			{
				return Get("QuestShortDescription395", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription396
		{
			get
			{
				return Get("QuestShortDescription396", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription397
		{
			get
			{
				return Get("QuestShortDescription397", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription398
		{
			get
			{
				return Get("QuestShortDescription398", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription399
		{
			get
			{
				return Get("QuestShortDescription399", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The single-digit key QuestShortDescription4 lands between 399 and 400: '3' &lt; '4' at
		/// the first digit puts it after 399, and as a prefix of "400" it comes before that key.
		/// The two share only a prefix and are separate lookups.
		/// </summary>
		public static string QuestShortDescription4
		{
			get
			{
				return Get("QuestShortDescription4", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 400 opens a run that stays numeric until 409, after which the two-digit 41 is slotted in
		/// by the same prefix rule.
		/// </summary>
		public static string QuestShortDescription400
		{
			get
			{
				return Get("QuestShortDescription400", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription401
		{
			get
			{
				return Get("QuestShortDescription401", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription402
		{
			get
			{
				return Get("QuestShortDescription402", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription403
		{
			get
			{
				return Get("QuestShortDescription403", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription404
		{
			get
			{
				return Get("QuestShortDescription404", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription405
		{
			get
			{
				return Get("QuestShortDescription405", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription406
		{
			get
			{
				return Get("QuestShortDescription406", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription407
		{
			get
			{
				return Get("QuestShortDescription407", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription408
		{
			get
			{
				return Get("QuestShortDescription408", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription409
		{
			get
			{
				return Get("QuestShortDescription409", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 41 sits after 409 because the second digits are '0' and '1', and before 410 as its
		/// prefix; its lookup is separate from those of 410 to 419.
		/// </summary>
		public static string QuestShortDescription41
		{
			get
			{
				return Get("QuestShortDescription41", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The getter is one call with no branches, so its result is exactly Get's result for
		/// "QuestShortDescription410", and any exception raised by Get propagates to whoever reads
		/// the property.
		/// </summary>
		public static string QuestShortDescription410
		{
			get
			{
				return Get("QuestShortDescription410", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription411
		{
			get
			{
				return Get("QuestShortDescription411", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription412
		{
			get
			{
				return Get("QuestShortDescription412", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription413
		{
			get
			{
				return Get("QuestShortDescription413", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription414
		{
			get
			{
				return Get("QuestShortDescription414", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription415
		{
			get
			{
				return Get("QuestShortDescription415", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription416
		{
			get
			{
				return Get("QuestShortDescription416", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription417
		{
			get
			{
				return Get("QuestShortDescription417", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription418
		{
			get
			{
				return Get("QuestShortDescription418", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription419
		{
			get
			{
				return Get("QuestShortDescription419", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 42 follows 419 and precedes 420, a pattern that recurs for 43 and for 45 through 57.
		/// </summary>
		public static string QuestShortDescription42
		{
			get
			{
				return Get("QuestShortDescription42", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The cost of one read is the cost of one Get call with this key, because the getter adds
		/// no work of its own.
		/// </summary>
		public static string QuestShortDescription420
		{
			get
			{
				return Get("QuestShortDescription420", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription421
		{
			get
			{
				return Get("QuestShortDescription421", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription422
		{
			get
			{
				return Get("QuestShortDescription422", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription423
		{
			get
			{
				return Get("QuestShortDescription423", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription424
		{
			get
			{
				return Get("QuestShortDescription424", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription425
		{
			get
			{
				return Get("QuestShortDescription425", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription426
		{
			get
			{
				return Get("QuestShortDescription426", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription427
		{
			get
			{
				return Get("QuestShortDescription427", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription428
		{
			get
			{
				return Get("QuestShortDescription428", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription429
		{
			get
			{
				return Get("QuestShortDescription429", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 43 lies between 429 and 430 by the second-digit comparison '2' &lt; '3' and the prefix
		/// rule.
		/// </summary>
		public static string QuestShortDescription43
		{
			get
			{
				return Get("QuestShortDescription43", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Nothing distinguishes 430 to 439 beyond their key strings; only a change to one
		/// property's trailing arguments would send that entry down a different path through Get
		/// than its siblings.
		/// </summary>
		public static string QuestShortDescription430
		{
			get
			{
				return Get("QuestShortDescription430", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription431
		{
			get
			{
				return Get("QuestShortDescription431", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription432
		{
			get
			{
				return Get("QuestShortDescription432", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription433
		{
			get
			{
				return Get("QuestShortDescription433", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription434
		{
			get
			{
				return Get("QuestShortDescription434", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription435
		{
			get
			{
				return Get("QuestShortDescription435", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription436
		{
			get
			{
				return Get("QuestShortDescription436", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription437
		{
			get
			{
				return Get("QuestShortDescription437", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription438
		{
			get
			{
				return Get("QuestShortDescription438", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription439
		{
			get
			{
				return Get("QuestShortDescription439", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 440 follows 439 directly; ordinal comparison of "439" and "440" differs at the second
		/// digit, '3' against '4'.
		/// </summary>
		public static string QuestShortDescription440
		{
			get
			{
				return Get("QuestShortDescription440", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription441
		{
			get
			{
				return Get("QuestShortDescription441", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription442
		{
			get
			{
				return Get("QuestShortDescription442", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription443
		{
			get
			{
				return Get("QuestShortDescription443", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription444
		{
			get
			{
				return Get("QuestShortDescription444", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription445
		{
			get
			{
				return Get("QuestShortDescription445", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription446
		{
			get
			{
				return Get("QuestShortDescription446", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription447
		{
			get
			{
				return Get("QuestShortDescription447", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription448
		{
			get
			{
				return Get("QuestShortDescription448", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription449
		{
			get
			{
				return Get("QuestShortDescription449", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 45 is placed after 449 and before 450 by the same rule that placed 41, 42 and 43 inside
		/// their tens groups.
		/// </summary>
		public static string QuestShortDescription45
		{
			get
			{
				return Get("QuestShortDescription45", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The key string is fixed at compile time, so this property looks up
		/// "QuestShortDescription450" whatever the calling context.
		/// </summary>
		public static string QuestShortDescription450
		{
			get
			{
				return Get("QuestShortDescription450", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription451
		{
			get
			{
				return Get("QuestShortDescription451", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription452
		{
			get
			{
				return Get("QuestShortDescription452", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription453
		{
			get
			{
				return Get("QuestShortDescription453", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription454
		{
			get
			{
				return Get("QuestShortDescription454", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription455
		{
			get
			{
				return Get("QuestShortDescription455", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription456
		{
			get
			{
				return Get("QuestShortDescription456", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription457
		{
			get
			{
				return Get("QuestShortDescription457", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription458
		{
			get
			{
				return Get("QuestShortDescription458", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription459
		{
			get
			{
				return Get("QuestShortDescription459", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 46 precedes 460 as a prefix of it, and follows 459 since '5' &lt; '6' at the second
		/// digit.
		/// </summary>
		public static string QuestShortDescription46
		{
			get
			{
				return Get("QuestShortDescription46", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Because the key and arguments never change, any difference in the text returned between
		/// two reads can come only from Get.
		/// </summary>
		public static string QuestShortDescription460
		{
			get
			{
				return Get("QuestShortDescription460", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription461
		{
			get
			{
				return Get("QuestShortDescription461", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription462
		{
			get
			{
				return Get("QuestShortDescription462", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription463
		{
			get
			{
				return Get("QuestShortDescription463", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription464
		{
			get
			{
				return Get("QuestShortDescription464", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription465
		{
			get
			{
				return Get("QuestShortDescription465", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription466
		{
			get
			{
				return Get("QuestShortDescription466", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription467
		{
			get
			{
				return Get("QuestShortDescription467", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription468
		{
			get
			{
				return Get("QuestShortDescription468", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription469
		{
			get
			{
				return Get("QuestShortDescription469", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 47 sits between 469 and 470, the same prefix ordering as its neighbours.
		/// </summary>
		public static string QuestShortDescription47
		{
			get
			{
				return Get("QuestShortDescription47", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Within 470 to 479 the names share length and prefix, so ordinal and numeric order
		/// coincide.
		/// </summary>
		public static string QuestShortDescription470
		{
			get
			{
				return Get("QuestShortDescription470", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription471
		{
			get
			{
				return Get("QuestShortDescription471", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription472
		{
			get
			{
				return Get("QuestShortDescription472", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription473
		{
			get
			{
				return Get("QuestShortDescription473", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription474
		{
			get
			{
				return Get("QuestShortDescription474", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription475
		{
			get
			{
				return Get("QuestShortDescription475", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription476
		{
			get
			{
				return Get("QuestShortDescription476", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription477
		{
			get
			{
				return Get("QuestShortDescription477", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription478
		{
			get
			{
				return Get("QuestShortDescription478", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription479
		{
			get
			{
				return Get("QuestShortDescription479", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 48 follows 479 and precedes 480; "QuestShortDescription48" is a distinct key from
		/// "QuestShortDescription480" even though one is a prefix of the other.
		/// </summary>
		public static string QuestShortDescription48
		{
			get
			{
				return Get("QuestShortDescription48", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// A new key in this range keeps this exact shape: property name, matching literal and the
		/// same trailing arguments, placed by ordinal order so the sequence stays easy to search.
		/// </summary>
		public static string QuestShortDescription480
		{
			get
			{
				return Get("QuestShortDescription480", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Both trailing null arguments are literal nulls, not variables, so no caller state
		/// reaches Get through this property.
		/// </summary>
		public static string QuestShortDescription481
		{
			get
			{
				return Get("QuestShortDescription481", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription482
		{
			get
			{
				return Get("QuestShortDescription482", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription483
		{
			get
			{
				return Get("QuestShortDescription483", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription484
		{
			get
			{
				return Get("QuestShortDescription484", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription485
		{
			get
			{
				return Get("QuestShortDescription485", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription486
		{
			get
			{
				return Get("QuestShortDescription486", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription487
		{
			get
			{
				return Get("QuestShortDescription487", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription488
		{
			get
			{
				return Get("QuestShortDescription488", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription489
		{
			get
			{
				return Get("QuestShortDescription489", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 49 lies between 489 and 490; after the 490 to 499 run, the single-digit 5 follows for
		/// the same reason 4 followed 399.
		/// </summary>
		public static string QuestShortDescription49
		{
			get
			{
				return Get("QuestShortDescription49", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Get receives true as its second and fourth arguments and false as its fifth for this key
		/// exactly as for all others here; none of them depend on the caller.
		/// </summary>
		public static string QuestShortDescription490
		{
			get
			{
				return Get("QuestShortDescription490", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription491
		{
			get
			{
				return Get("QuestShortDescription491", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription492
		{
			get
			{
				return Get("QuestShortDescription492", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription493
		{
			get
			{
				return Get("QuestShortDescription493", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription494
		{
			get
			{
				return Get("QuestShortDescription494", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription495
		{
			get
			{
				return Get("QuestShortDescription495", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription496
		{
			get
			{
				return Get("QuestShortDescription496", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription497
		{
			get
			{
				return Get("QuestShortDescription497", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription498
		{
			get
			{
				return Get("QuestShortDescription498", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription499
		{
			get
			{
				return Get("QuestShortDescription499", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// QuestShortDescription5 sits after 499 because '4' &lt; '5' at the first character, and
		/// before 50 because it is a prefix of "50".
		/// </summary>
		public static string QuestShortDescription5
		{
			get
			{
				return Get("QuestShortDescription5", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 50 comes before 500 as its prefix; ordinal order places the shorter string first
		/// whenever one key begins with the other, as in "5" &lt; "50" &lt; "500".
		/// </summary>
		public static string QuestShortDescription50
		{
			get
			{
				return Get("QuestShortDescription50", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// From 500 through 509 the keys are same-length with a common prefix, so they read in
		/// numeric order before 51 breaks in.
		/// </summary>
		public static string QuestShortDescription500
		{
			get
			{
				return Get("QuestShortDescription500", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription501
		{
			get
			{
				return Get("QuestShortDescription501", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription502
		{
			get
			{
				return Get("QuestShortDescription502", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription503
		{
			get
			{
				return Get("QuestShortDescription503", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription504
		{
			get
			{
				return Get("QuestShortDescription504", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription505
		{
			get
			{
				return Get("QuestShortDescription505", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription506
		{
			get
			{
				return Get("QuestShortDescription506", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription507
		{
			get
			{
				return Get("QuestShortDescription507", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription508
		{
			get
			{
				return Get("QuestShortDescription508", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription509
		{
			get
			{
				return Get("QuestShortDescription509", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 51 follows 509 ('0' &lt; '1' at the second digit) and precedes 510.
		/// </summary>
		public static string QuestShortDescription51
		{
			get
			{
				return Get("QuestShortDescription51", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// This class keeps no backing storage for properties like this one; the string exists only
		/// as the return value of each Get call.
		/// </summary>
		public static string QuestShortDescription510
		{
			get
			{
				return Get("QuestShortDescription510", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription511
		{
			get
			{
				return Get("QuestShortDescription511", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription512
		{
			get
			{
				return Get("QuestShortDescription512", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription513
		{
			get
			{
				return Get("QuestShortDescription513", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription514
		{
			get
			{
				return Get("QuestShortDescription514", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription515
		{
			get
			{
				return Get("QuestShortDescription515", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription516
		{
			get
			{
				return Get("QuestShortDescription516", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription517
		{
			get
			{
				return Get("QuestShortDescription517", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription518
		{
			get
			{
				return Get("QuestShortDescription518", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription519
		{
			get
			{
				return Get("QuestShortDescription519", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 52 is placed after 519 and before 520 by the same two comparisons used for 51.
		/// </summary>
		public static string QuestShortDescription52
		{
			get
			{
				return Get("QuestShortDescription52", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The digits in the name are not parsed or computed; 520 is typed twice, once in the name
		/// and once in the literal, and the two must agree for the name to describe the lookup.
		/// </summary>
		public static string QuestShortDescription520
		{
			get
			{
				return Get("QuestShortDescription520", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription521
		{
			get
			{
				return Get("QuestShortDescription521", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription522
		{
			get
			{
				return Get("QuestShortDescription522", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription523
		{
			get
			{
				return Get("QuestShortDescription523", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription524
		{
			get
			{
				return Get("QuestShortDescription524", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription525
		{
			get
			{
				return Get("QuestShortDescription525", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription526
		{
			get
			{
				return Get("QuestShortDescription526", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription527
		{
			get
			{
				return Get("QuestShortDescription527", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription528
		{
			get
			{
				return Get("QuestShortDescription528", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription529
		{
			get
			{
				return Get("QuestShortDescription529", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 53 sits after 529 ('2' &lt; '3' at the second digit) and before 530 as its prefix.
		/// </summary>
		public static string QuestShortDescription53
		{
			get
			{
				return Get("QuestShortDescription53", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 530 to 539 are equal-length keys sharing the prefix "53", listed in numeric order.
		/// </summary>
		public static string QuestShortDescription530
		{
			get
			{
				return Get("QuestShortDescription530", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription531
		{
			get
			{
				return Get("QuestShortDescription531", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription532
		{
			get
			{
				return Get("QuestShortDescription532", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription533
		{
			get
			{
				return Get("QuestShortDescription533", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription534
		{
			get
			{
				return Get("QuestShortDescription534", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription535
		{
			get
			{
				return Get("QuestShortDescription535", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription536
		{
			get
			{
				return Get("QuestShortDescription536", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription537
		{
			get
			{
				return Get("QuestShortDescription537", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription538
		{
			get
			{
				return Get("QuestShortDescription538", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription539
		{
			get
			{
				return Get("QuestShortDescription539", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 54 precedes 540 as its prefix and follows 539 since '3' &lt; '4' at the second digit.
		/// </summary>
		public static string QuestShortDescription54
		{
			get
			{
				return Get("QuestShortDescription54", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Referencing ScriptLocalization.QuestShortDescription540 gives callers a compiler-checked
		/// member name, while the key it carries stays an unchecked string literal.
		/// </summary>
		public static string QuestShortDescription540
		{
			get
			{
				return Get("QuestShortDescription540", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription541
		{
			get
			{
				return Get("QuestShortDescription541", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription542
		{
			get
			{
				return Get("QuestShortDescription542", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription543
		{
			get
			{
				return Get("QuestShortDescription543", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription544
		{
			get
			{
				return Get("QuestShortDescription544", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription545
		{
			get
			{
				return Get("QuestShortDescription545", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription546
		{
			get
			{
				return Get("QuestShortDescription546", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription547
		{
			get
			{
				return Get("QuestShortDescription547", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription548
		{
			get
			{
				return Get("QuestShortDescription548", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription549
		{
			get
			{
				return Get("QuestShortDescription549", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 55 falls after 549 and before 550 by the same comparisons.
		/// </summary>
		public static string QuestShortDescription55
		{
			get
			{
				return Get("QuestShortDescription55", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Each property body is one statement, so rewriting these getters changes nothing as long
		/// as the key literal and the six trailing arguments stay exactly as written.
		/// </summary>
		public static string QuestShortDescription550
		{
			get
			{
				return Get("QuestShortDescription550", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription551
		{
			get
			{
				return Get("QuestShortDescription551", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription552
		{
			get
			{
				return Get("QuestShortDescription552", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription553
		{
			get
			{
				return Get("QuestShortDescription553", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription554
		{
			get
			{
				return Get("QuestShortDescription554", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription555
		{
			get
			{
				return Get("QuestShortDescription555", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription556
		{
			get
			{
				return Get("QuestShortDescription556", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription557
		{
			get
			{
				return Get("QuestShortDescription557", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription558
		{
			get
			{
				return Get("QuestShortDescription558", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription559
		{
			get
			{
				return Get("QuestShortDescription559", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 56 comes after 559 ('5' &lt; '6' at the second digit) and before its longer neighbour
		/// 560.
		/// </summary>
		public static string QuestShortDescription56
		{
			get
			{
				return Get("QuestShortDescription56", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// No lock or cache appears in this getter; concurrent reads simply make independent Get
		/// calls with the same arguments.
		/// </summary>
		public static string QuestShortDescription560
		{
			get
			{
				return Get("QuestShortDescription560", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 561 continues the numeric run 560 to 569 that sits between the two-digit keys 56 and 57.
		/// </summary>
		public static string QuestShortDescription561
		{
			get
			{
				return Get("QuestShortDescription561", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription562
		{
			get
			{
				return Get("QuestShortDescription562", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription563
		{
			get
			{
				return Get("QuestShortDescription563", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription564
		{
			get
			{
				return Get("QuestShortDescription564", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription565
		{
			get
			{
				return Get("QuestShortDescription565", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription566
		{
			get
			{
				return Get("QuestShortDescription566", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription567
		{
			get
			{
				return Get("QuestShortDescription567", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription568
		{
			get
			{
				return Get("QuestShortDescription568", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription569
		{
			get
			{
				return Get("QuestShortDescription569", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 57 follows 569 and precedes 570, the last two-digit key in this ordinal sequence.
		/// </summary>
		public static string QuestShortDescription57
		{
			get
			{
				return Get("QuestShortDescription57", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 570 through 579 close the sequence in numeric order, since these keys share length and
		/// the prefix "57".
		/// </summary>
		public static string QuestShortDescription570
		{
			get
			{
				return Get("QuestShortDescription570", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription571
		{
			get
			{
				return Get("QuestShortDescription571", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription572
		{
			get
			{
				return Get("QuestShortDescription572", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription573
		{
			get
			{
				return Get("QuestShortDescription573", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription574
		{
			get
			{
				return Get("QuestShortDescription574", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription575
		{
			get
			{
				return Get("QuestShortDescription575", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription576
		{
			get
			{
				return Get("QuestShortDescription576", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription577
		{
			get
			{
				return Get("QuestShortDescription577", true, 0, true, false, null, null);
			}
		}

		public static string QuestShortDescription578
		{
			get
			{
				return Get("QuestShortDescription578", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The final property follows the identical pattern, so a new key sorting after
		/// "QuestShortDescription579" in ordinal order would go below it.
		/// </summary>
		public static string QuestShortDescription579
		{
			get
			{
				return Get("QuestShortDescription579", true, 0, true, false, null, null);
			}
		}
	}
}
