/*
 * Maps a boot item code to its Thai description text through one static lookup, getDes, which
 * needs no instance and keeps no state. A code it does not list yields an empty string.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class BootData_th : MonoBehaviour
{
	public BootData_th()
	{
	}

	/// <summary>
	/// Compares nCode against each listed code in turn with ordinal, case-sensitive string
	/// equality, so "b_all10" never matches the "b_all1" branch and "B_ALL1" matches nothing. A
	/// null code fails every comparison and also returns the empty string. Example: "b_all22"
	/// matches on the seventh comparison, while an unlisted code runs all 18 before falling
	/// through.
	/// </summary>
	public static string getDes(string nCode)
	{
		// Stays empty unless a branch below assigns it, and that empty value is what callers get
		// for an unknown code.
		string result = string.Empty;
		string text = nCode;
		if (text == "b_all1")
		{
			// The weight and stat figures here are literal display text. Nothing in this method
			// computes or applies them, so changing an item's stats elsewhere leaves this wording
			// as it is.
			result = "รองเท้าแตะสำหรับฮีโร่ฝึกหัด ลดน้ำหนักลง 2 tg";
		}
		else
		{
			if (text == "b_all10")
			{
				result = "รองเท้าพื้นฐาน ลดน้ำหนักลง 5 tg";
			}
			else
			{
				if (text == "b_all12")
				{
					result = "รองเท้าหนัง พอดีเท้า ลดน้ำหนักลง 2 tg +5atk";
				}
				else
				{
					if (text == "b_all13")
					{
						result = "รองเท้าเกี๊ยะทำจากไม้ น้ำหนัก 5 tg +5def";
					}
					else
					{
						if (text == "b_all20")
						{
							result = "รองเท้าสำหรับมือโปร ลดน้ำหนักลง 10 tg";
						}
						else
						{
							if (text == "b_all21")
							{
								result = "รองเท้าสำหรับมือโปร ลดน้ำหนักลง 10 tg + 6agi";
							}
							else
							{
								if (text == "b_all22")
								{
									result = "รองเท้าขนฟู ลดน้ำหนักลง 5 tg +8atk";
								}
								else
								{
									if (text == "b_all23")
									{
										result = "รองเท้าเกี๊ยะทำจากหิน น้ำหนัก 10 tg +10def";
									}
									else
									{
										if (text == "b_all30")
										{
											result = "รองเท้าสำหรับมือโปร ลดน้ำหนักลง 15 tg";
										}
										else
										{
											if (text == "b_all31")
											{
												result = "รองเท้าสำหรับมือโปร ลดน้ำหนักลง 15 tg + 9agi";
											}
											else
											{
												if (text == "b_all32")
												{
													result = "รองเท้าขนแหลม ลดน้ำหนักลง 5 tg + 12 atk";
												}
												else
												{
													if (text == "b_all33")
													{
														result = "รองเท้าเกี๊ยะเหล็ก ทำจากเต้าหู้ น้ำหนัก 15 tg +15def";
													}
													else
													{
														if (text == "b_all40")
														{
															result = "รองเท้าเสริมพลัง ลดน้ำหนักลง 20 tg";
														}
														else
														{
															if (text == "b_all41")
															{
																result = "รองเท้าเสริมพลัง ลดน้ำหนักลง 20 tg + 12agi";
															}
															else
															{
																if (text == "b_all45")
																{
																	result = "รองเท้านักแสดง ลดน้ำหนักลง 20 tg + 12cha";
																}
																else
																{
																	if (text == "b_all50")
																	{
																		result = "รองเท้าติดปีกช่วยให้เคลื่อนที่อย่างรวดเร็ว ลดน้ำหนักลง 25 tg";
																	}
																	else
																	{
																		if (text == "b_all51")
																		{
																			result = "รองเท้าติดปีกช่วยให้เคลื่อนที่อย่างรวดเร็ว ลดน้ำหนักลง 25 tg + 15agi";
																		}
																		else
																		{
																			if (text == "b_all66")
																			{
																				result = "รองเท้าปิศาจสีแดง ที่ช่วยเพิ่ม sp แทน การลดน้ำหนัก";
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Empty, and nothing in this class calls it; getDes works without it.
	/// </summary>
	public virtual void Main()
	{
	}
}
