/*
 * Gives each of a run of string keys its own static, read-only string property, so callers name an
 * entry by property and each property passes its key to the class's static Get method. Every
 * property passes the same five trailing arguments, true, 0, true, false, null and null, and none
 * of them keeps state, so each read calls Get afresh and the result depends on Get alone. The
 * properties are ordered by the text of their keys, not by their numeric value. That is why short
 * keys such as 51, 6, 7 and 72 sit among the three-digit ones, and why the span from 506 to 730 is
 * a span of text rather than of numbers.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		/// <summary>
		/// The property has a getter and no setter, so callers can only read it. It has no backing
		/// field, so nothing here remembers a previous result.
		/// </summary>
		public static string QuestLongDescription506
		{
			// The getter runs on every access. A caller that stores the returned string keeps that
			// string, while a fresh read goes through Get again.
			get
			{
				// The string literal, not the property name, is what reaches Get. Renaming the
				// property changes how callers refer to it but leaves the lookup alone, while
				// editing the literal changes which entry is fetched even though every caller
				// still compiles.
				return Get("QuestLongDescription506", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Each getter repeats the full argument list rather than calling a shared helper. Changing
		/// one of the fixed arguments for the whole run therefore means editing every call
		/// separately.
		/// </summary>
		public static string QuestLongDescription507
		{
			get
			{
				return Get("QuestLongDescription507", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription508
		{
			get
			{
				return Get("QuestLongDescription508", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription509
		{
			get
			{
				return Get("QuestLongDescription509", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Text order puts this key between 509 and 510. "509" and "51" agree on '5', then '0'
		/// comes before '1', so 509 sorts first. "51" is a prefix of "510", and the shorter string
		/// sorts first, so 51 precedes 510.
		/// </summary>
		public static string QuestLongDescription51
		{
			get
			{
				return Get("QuestLongDescription51", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription510
		{
			get
			{
				return Get("QuestLongDescription510", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription511
		{
			get
			{
				return Get("QuestLongDescription511", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription512
		{
			get
			{
				return Get("QuestLongDescription512", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription513
		{
			get
			{
				return Get("QuestLongDescription513", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription514
		{
			get
			{
				return Get("QuestLongDescription514", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription515
		{
			get
			{
				return Get("QuestLongDescription515", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription516
		{
			get
			{
				return Get("QuestLongDescription516", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription517
		{
			get
			{
				return Get("QuestLongDescription517", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription518
		{
			get
			{
				return Get("QuestLongDescription518", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription519
		{
			get
			{
				return Get("QuestLongDescription519", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The same comparison places 52 here. "519" loses to "52" at the second character, because
		/// '1' is less than '2', and "52" is a prefix of "520", so it sits just ahead of 520.
		/// </summary>
		public static string QuestLongDescription52
		{
			get
			{
				return Get("QuestLongDescription52", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription520
		{
			get
			{
				return Get("QuestLongDescription520", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription521
		{
			get
			{
				return Get("QuestLongDescription521", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription522
		{
			get
			{
				return Get("QuestLongDescription522", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription523
		{
			get
			{
				return Get("QuestLongDescription523", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription524
		{
			get
			{
				return Get("QuestLongDescription524", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription525
		{
			get
			{
				return Get("QuestLongDescription525", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription526
		{
			get
			{
				return Get("QuestLongDescription526", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription527
		{
			get
			{
				return Get("QuestLongDescription527", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription528
		{
			get
			{
				return Get("QuestLongDescription528", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription529
		{
			get
			{
				return Get("QuestLongDescription529", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription53
		{
			get
			{
				return Get("QuestLongDescription53", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription530
		{
			get
			{
				return Get("QuestLongDescription530", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription531
		{
			get
			{
				return Get("QuestLongDescription531", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription532
		{
			get
			{
				return Get("QuestLongDescription532", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription533
		{
			get
			{
				return Get("QuestLongDescription533", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription534
		{
			get
			{
				return Get("QuestLongDescription534", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription535
		{
			get
			{
				return Get("QuestLongDescription535", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription536
		{
			get
			{
				return Get("QuestLongDescription536", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription537
		{
			get
			{
				return Get("QuestLongDescription537", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription538
		{
			get
			{
				return Get("QuestLongDescription538", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription539
		{
			get
			{
				return Get("QuestLongDescription539", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Anyone scanning for 54 by numeric position will not find it after 53. It sits after 539
		/// and before 540, because the ordering compares characters, not values.
		/// </summary>
		public static string QuestLongDescription54
		{
			get
			{
				return Get("QuestLongDescription54", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription540
		{
			get
			{
				return Get("QuestLongDescription540", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription541
		{
			get
			{
				return Get("QuestLongDescription541", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription542
		{
			get
			{
				return Get("QuestLongDescription542", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription543
		{
			get
			{
				return Get("QuestLongDescription543", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription544
		{
			get
			{
				return Get("QuestLongDescription544", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription545
		{
			get
			{
				return Get("QuestLongDescription545", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription546
		{
			get
			{
				return Get("QuestLongDescription546", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription547
		{
			get
			{
				return Get("QuestLongDescription547", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription548
		{
			get
			{
				return Get("QuestLongDescription548", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription549
		{
			get
			{
				return Get("QuestLongDescription549", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription55
		{
			get
			{
				return Get("QuestLongDescription55", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription550
		{
			get
			{
				return Get("QuestLongDescription550", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription551
		{
			get
			{
				return Get("QuestLongDescription551", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription552
		{
			get
			{
				return Get("QuestLongDescription552", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription553
		{
			get
			{
				return Get("QuestLongDescription553", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription554
		{
			get
			{
				return Get("QuestLongDescription554", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription555
		{
			get
			{
				return Get("QuestLongDescription555", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// A caller that names a property not declared in any part of this class fails to compile.
		/// The key literal inside a getter, however, is not checked by the compiler; it only meets
		/// Get when the property is read.
		/// </summary>
		public static string QuestLongDescription556
		{
			get
			{
				return Get("QuestLongDescription556", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription557
		{
			get
			{
				return Get("QuestLongDescription557", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription558
		{
			get
			{
				return Get("QuestLongDescription558", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription559
		{
			get
			{
				return Get("QuestLongDescription559", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription56
		{
			get
			{
				return Get("QuestLongDescription56", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription560
		{
			get
			{
				return Get("QuestLongDescription560", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription561
		{
			get
			{
				return Get("QuestLongDescription561", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription562
		{
			get
			{
				return Get("QuestLongDescription562", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription563
		{
			get
			{
				return Get("QuestLongDescription563", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription564
		{
			get
			{
				return Get("QuestLongDescription564", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription565
		{
			get
			{
				return Get("QuestLongDescription565", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription566
		{
			get
			{
				return Get("QuestLongDescription566", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription567
		{
			get
			{
				return Get("QuestLongDescription567", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription568
		{
			get
			{
				return Get("QuestLongDescription568", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription569
		{
			get
			{
				return Get("QuestLongDescription569", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Each two-digit key in the 50s here, 51 through 58, sits directly before the three-digit
		/// run that begins with its own digits. For example, 57 sits just before 570.
		/// </summary>
		public static string QuestLongDescription57
		{
			get
			{
				return Get("QuestLongDescription57", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription570
		{
			get
			{
				return Get("QuestLongDescription570", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription571
		{
			get
			{
				return Get("QuestLongDescription571", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription572
		{
			get
			{
				return Get("QuestLongDescription572", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription573
		{
			get
			{
				return Get("QuestLongDescription573", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription574
		{
			get
			{
				return Get("QuestLongDescription574", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription575
		{
			get
			{
				return Get("QuestLongDescription575", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription576
		{
			get
			{
				return Get("QuestLongDescription576", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription577
		{
			get
			{
				return Get("QuestLongDescription577", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription578
		{
			get
			{
				return Get("QuestLongDescription578", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription579
		{
			get
			{
				return Get("QuestLongDescription579", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription58
		{
			get
			{
				return Get("QuestLongDescription58", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription580
		{
			get
			{
				return Get("QuestLongDescription580", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription581
		{
			get
			{
				return Get("QuestLongDescription581", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription582
		{
			get
			{
				return Get("QuestLongDescription582", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription583
		{
			get
			{
				return Get("QuestLongDescription583", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription584
		{
			get
			{
				return Get("QuestLongDescription584", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription585
		{
			get
			{
				return Get("QuestLongDescription585", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription586
		{
			get
			{
				return Get("QuestLongDescription586", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription587
		{
			get
			{
				return Get("QuestLongDescription587", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription588
		{
			get
			{
				return Get("QuestLongDescription588", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription589
		{
			get
			{
				return Get("QuestLongDescription589", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Where keys have the same number of digits, text order and numeric order agree. So 589
		/// before 590 here is also the numeric order, and only mixed lengths break the numeric
		/// sequence.
		/// </summary>
		public static string QuestLongDescription590
		{
			get
			{
				return Get("QuestLongDescription590", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription591
		{
			get
			{
				return Get("QuestLongDescription591", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription592
		{
			get
			{
				return Get("QuestLongDescription592", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription593
		{
			get
			{
				return Get("QuestLongDescription593", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription594
		{
			get
			{
				return Get("QuestLongDescription594", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription595
		{
			get
			{
				return Get("QuestLongDescription595", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription596
		{
			get
			{
				return Get("QuestLongDescription596", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription597
		{
			get
			{
				return Get("QuestLongDescription597", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription598
		{
			get
			{
				return Get("QuestLongDescription598", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription599
		{
			get
			{
				return Get("QuestLongDescription599", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The single-digit key 6 lands after 599 because '5' is less than '6' at the first
		/// character. It lands before 60 because "6" is a prefix of "60" and the shorter string
		/// sorts first.
		/// </summary>
		public static string QuestLongDescription6
		{
			get
			{
				return Get("QuestLongDescription6", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 60 follows 6 for the prefix reason, and it precedes 600 for the same reason one level
		/// deeper.
		/// </summary>
		public static string QuestLongDescription60
		{
			get
			{
				return Get("QuestLongDescription60", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription600
		{
			get
			{
				return Get("QuestLongDescription600", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription601
		{
			get
			{
				return Get("QuestLongDescription601", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription602
		{
			get
			{
				return Get("QuestLongDescription602", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription603
		{
			get
			{
				return Get("QuestLongDescription603", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription604
		{
			get
			{
				return Get("QuestLongDescription604", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription605
		{
			get
			{
				return Get("QuestLongDescription605", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription606
		{
			get
			{
				return Get("QuestLongDescription606", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription607
		{
			get
			{
				return Get("QuestLongDescription607", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription608
		{
			get
			{
				return Get("QuestLongDescription608", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription609
		{
			get
			{
				return Get("QuestLongDescription609", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Like the 50s keys, 61 sits after 609 and ahead of 610. That is because "609" loses to
		/// "61" at the second character, where '0' is less than '1'.
		/// </summary>
		public static string QuestLongDescription61
		{
			get
			{
				return Get("QuestLongDescription61", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription610
		{
			get
			{
				return Get("QuestLongDescription610", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription611
		{
			get
			{
				return Get("QuestLongDescription611", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription612
		{
			get
			{
				return Get("QuestLongDescription612", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription613
		{
			get
			{
				return Get("QuestLongDescription613", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription614
		{
			get
			{
				return Get("QuestLongDescription614", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription615
		{
			get
			{
				return Get("QuestLongDescription615", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription616
		{
			get
			{
				return Get("QuestLongDescription616", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription617
		{
			get
			{
				return Get("QuestLongDescription617", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription618
		{
			get
			{
				return Get("QuestLongDescription618", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription619
		{
			get
			{
				return Get("QuestLongDescription619", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription620
		{
			get
			{
				return Get("QuestLongDescription620", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription621
		{
			get
			{
				return Get("QuestLongDescription621", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription622
		{
			get
			{
				return Get("QuestLongDescription622", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription623
		{
			get
			{
				return Get("QuestLongDescription623", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription624
		{
			get
			{
				return Get("QuestLongDescription624", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription625
		{
			get
			{
				return Get("QuestLongDescription625", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription626
		{
			get
			{
				return Get("QuestLongDescription626", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription627
		{
			get
			{
				return Get("QuestLongDescription627", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription628
		{
			get
			{
				return Get("QuestLongDescription628", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription629
		{
			get
			{
				return Get("QuestLongDescription629", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription63
		{
			get
			{
				return Get("QuestLongDescription63", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription630
		{
			get
			{
				return Get("QuestLongDescription630", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription631
		{
			get
			{
				return Get("QuestLongDescription631", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription632
		{
			get
			{
				return Get("QuestLongDescription632", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription633
		{
			get
			{
				return Get("QuestLongDescription633", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription634
		{
			get
			{
				return Get("QuestLongDescription634", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription635
		{
			get
			{
				return Get("QuestLongDescription635", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription636
		{
			get
			{
				return Get("QuestLongDescription636", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription637
		{
			get
			{
				return Get("QuestLongDescription637", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription638
		{
			get
			{
				return Get("QuestLongDescription638", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription639
		{
			get
			{
				return Get("QuestLongDescription639", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription64
		{
			get
			{
				return Get("QuestLongDescription64", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription640
		{
			get
			{
				return Get("QuestLongDescription640", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription641
		{
			get
			{
				return Get("QuestLongDescription641", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription642
		{
			get
			{
				return Get("QuestLongDescription642", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription643
		{
			get
			{
				return Get("QuestLongDescription643", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription644
		{
			get
			{
				return Get("QuestLongDescription644", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription645
		{
			get
			{
				return Get("QuestLongDescription645", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription646
		{
			get
			{
				return Get("QuestLongDescription646", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription647
		{
			get
			{
				return Get("QuestLongDescription647", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription648
		{
			get
			{
				return Get("QuestLongDescription648", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription649
		{
			get
			{
				return Get("QuestLongDescription649", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 65 falls between 649 and 650. Comparing "649" with "65", the '4' loses to the '5', and
		/// "65" is a prefix of "650".
		/// </summary>
		public static string QuestLongDescription65
		{
			get
			{
				return Get("QuestLongDescription65", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription650
		{
			get
			{
				return Get("QuestLongDescription650", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription651
		{
			get
			{
				return Get("QuestLongDescription651", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription652
		{
			get
			{
				return Get("QuestLongDescription652", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription653
		{
			get
			{
				return Get("QuestLongDescription653", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// Because each property is static, callers reach it through the class name with no
		/// instance. Because the class is static, no instance could be created anyway.
		/// </summary>
		public static string QuestLongDescription654
		{
			get
			{
				return Get("QuestLongDescription654", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription655
		{
			get
			{
				return Get("QuestLongDescription655", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription656
		{
			get
			{
				return Get("QuestLongDescription656", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription657
		{
			get
			{
				return Get("QuestLongDescription657", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription658
		{
			get
			{
				return Get("QuestLongDescription658", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription659
		{
			get
			{
				return Get("QuestLongDescription659", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription660
		{
			get
			{
				return Get("QuestLongDescription660", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription661
		{
			get
			{
				return Get("QuestLongDescription661", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription662
		{
			get
			{
				return Get("QuestLongDescription662", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription663
		{
			get
			{
				return Get("QuestLongDescription663", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription664
		{
			get
			{
				return Get("QuestLongDescription664", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription665
		{
			get
			{
				return Get("QuestLongDescription665", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription666
		{
			get
			{
				return Get("QuestLongDescription666", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription667
		{
			get
			{
				return Get("QuestLongDescription667", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription668
		{
			get
			{
				return Get("QuestLongDescription668", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription669
		{
			get
			{
				return Get("QuestLongDescription669", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription670
		{
			get
			{
				return Get("QuestLongDescription670", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription671
		{
			get
			{
				return Get("QuestLongDescription671", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription672
		{
			get
			{
				return Get("QuestLongDescription672", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription673
		{
			get
			{
				return Get("QuestLongDescription673", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription674
		{
			get
			{
				return Get("QuestLongDescription674", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription675
		{
			get
			{
				return Get("QuestLongDescription675", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription676
		{
			get
			{
				return Get("QuestLongDescription676", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription677
		{
			get
			{
				return Get("QuestLongDescription677", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription678
		{
			get
			{
				return Get("QuestLongDescription678", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription679
		{
			get
			{
				return Get("QuestLongDescription679", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription680
		{
			get
			{
				return Get("QuestLongDescription680", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription681
		{
			get
			{
				return Get("QuestLongDescription681", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription682
		{
			get
			{
				return Get("QuestLongDescription682", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription683
		{
			get
			{
				return Get("QuestLongDescription683", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription684
		{
			get
			{
				return Get("QuestLongDescription684", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription685
		{
			get
			{
				return Get("QuestLongDescription685", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription686
		{
			get
			{
				return Get("QuestLongDescription686", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription687
		{
			get
			{
				return Get("QuestLongDescription687", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription688
		{
			get
			{
				return Get("QuestLongDescription688", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription689
		{
			get
			{
				return Get("QuestLongDescription689", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription690
		{
			get
			{
				return Get("QuestLongDescription690", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription691
		{
			get
			{
				return Get("QuestLongDescription691", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription692
		{
			get
			{
				return Get("QuestLongDescription692", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription693
		{
			get
			{
				return Get("QuestLongDescription693", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription694
		{
			get
			{
				return Get("QuestLongDescription694", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription695
		{
			get
			{
				return Get("QuestLongDescription695", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription696
		{
			get
			{
				return Get("QuestLongDescription696", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription697
		{
			get
			{
				return Get("QuestLongDescription697", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription698
		{
			get
			{
				return Get("QuestLongDescription698", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription699
		{
			get
			{
				return Get("QuestLongDescription699", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// The single-digit key 7 follows 699 because '6' is less than '7' at the first character.
		/// It precedes 700 because "7" is a prefix of "700".
		/// </summary>
		public static string QuestLongDescription7
		{
			get
			{
				return Get("QuestLongDescription7", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription700
		{
			get
			{
				return Get("QuestLongDescription700", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription701
		{
			get
			{
				return Get("QuestLongDescription701", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription702
		{
			get
			{
				return Get("QuestLongDescription702", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription703
		{
			get
			{
				return Get("QuestLongDescription703", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription704
		{
			get
			{
				return Get("QuestLongDescription704", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription705
		{
			get
			{
				return Get("QuestLongDescription705", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription706
		{
			get
			{
				return Get("QuestLongDescription706", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription707
		{
			get
			{
				return Get("QuestLongDescription707", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription708
		{
			get
			{
				return Get("QuestLongDescription708", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription709
		{
			get
			{
				return Get("QuestLongDescription709", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription710
		{
			get
			{
				return Get("QuestLongDescription710", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription711
		{
			get
			{
				return Get("QuestLongDescription711", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription712
		{
			get
			{
				return Get("QuestLongDescription712", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription713
		{
			get
			{
				return Get("QuestLongDescription713", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription714
		{
			get
			{
				return Get("QuestLongDescription714", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription715
		{
			get
			{
				return Get("QuestLongDescription715", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription716
		{
			get
			{
				return Get("QuestLongDescription716", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription717
		{
			get
			{
				return Get("QuestLongDescription717", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription718
		{
			get
			{
				return Get("QuestLongDescription718", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription719
		{
			get
			{
				return Get("QuestLongDescription719", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// 72 comes after 719 because "719" and "72" share '7', then '1' is less than '2'. It comes
		/// before 720 because "72" is a prefix of "720".
		/// </summary>
		public static string QuestLongDescription72
		{
			get
			{
				return Get("QuestLongDescription72", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription720
		{
			get
			{
				return Get("QuestLongDescription720", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription721
		{
			get
			{
				return Get("QuestLongDescription721", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription722
		{
			get
			{
				return Get("QuestLongDescription722", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription723
		{
			get
			{
				return Get("QuestLongDescription723", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription724
		{
			get
			{
				return Get("QuestLongDescription724", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription725
		{
			get
			{
				return Get("QuestLongDescription725", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription726
		{
			get
			{
				return Get("QuestLongDescription726", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription727
		{
			get
			{
				return Get("QuestLongDescription727", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription728
		{
			get
			{
				return Get("QuestLongDescription728", true, 0, true, false, null, null);
			}
		}

		public static string QuestLongDescription729
		{
			get
			{
				return Get("QuestLongDescription729", true, 0, true, false, null, null);
			}
		}

		/// <summary>
		/// This key is the last in text order here. The order of property declarations has no
		/// effect on how the class behaves; it only helps a reader locate a key, so a new property
		/// can go anywhere that keeps the text order.
		/// </summary>
		public static string QuestLongDescription730
		{
			get
			{
				return Get("QuestLongDescription730", true, 0, true, false, null, null);
			}
		}
	}
}
