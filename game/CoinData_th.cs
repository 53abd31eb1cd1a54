/*
 * Maps a summon coin code to its Thai description through the static getDes lookup, which needs no
 * instance and shares no state with the rest of the class. Codes come in two families, n_veg1 to
 * n_veg6 and the n_npc series, and all of them are checked in one chain of exact comparisons. An
 * unlisted code yields an empty string, so callers should treat empty as meaning no description.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Marks the class serializable. It has no fields, so serialization has no per-instance data to
/// capture.
/// </summary>
[Serializable]
public class CoinData_th : MonoBehaviour
{
	/// <summary>
	/// Does no setup. Because getDes is static, the description lookup never depends on an instance
	/// existing.
	/// </summary>
	public CoinData_th()
	{
	}

	/// <summary>
	/// Walks the codes in a fixed order and stops at the first exact match, using ordinal,
	/// case-sensitive equality. A null nCode fails every test and returns the empty string.
	/// Example: "n_veg3" matches on the third comparison, "n_npc1" on the seventh and "n_npc37"
	/// only on the forty-second and last. An unknown code such as "n_npc99" runs all 42 before
	/// falling through.
	/// </summary>
	public static string getDes(string nCode)
	{
		// Holds the answer for codes that match nothing below. At most one branch assigns it,
		// because the else chain ends after the first hit.
		string result = string.Empty;
		// Copies nCode into a local so that every comparison reads one variable; the value itself
		// is not altered.
		string text = nCode;
		// The six n_veg codes come first, so each of them is found in at most six comparisons.
		if (text == "n_veg1")
		{
			// The Mana figure in every coin text is literal wording and is not read from any cost
			// value, so changing a summon cost elsewhere leaves this text showing the old figure.
			result = "เหรียญที่ใช้เพื่อเรียกแครอนน่ารักใช้ 5 Mana";
		}
		else
		{
			if (text == "n_veg2")
			{
				result = "เหรียญที่ใช้เรียกเพื่อมูโป้จอมควบใช้ 5 Mana";
			}
			else
			{
				if (text == "n_veg3")
				{
					result = "เหรียญที่ใช้เพื่อเรียกพริกเป็ปป้อนจอมหมุนใช้ 5 Mana";
				}
				else
				{
					if (text == "n_veg4")
					{
						result = "เหรียญที่ใช้เพื่อเรียกแค็คทอนปุ้มปุ้ยใช้ 5 Mana";
					}
					else
					{
						if (text == "n_veg5")
						{
							result = "เหรียญที่ใช้เพื่อเรียกโคคอนกระดึ๊บใช้ 5 Mana";
						}
						else
						{
							if (text == "n_veg6")
							{
								result = "เหรียญที่ใช้เพื่อเรียกแครอนพัมก้อนจอมกลิ้งใช้ 5 Mana";
							}
							else
							{
								// From here the n_npc codes are tested with the number compared as
								// part of the whole string, so "n_npc1" does not match "n_npc10"
								// or "n_npc11" despite the shared prefix.
								if (text == "n_npc1")
								{
									result = "เหรียญที่ใช้เพื่อเรียก แพนด้าแดงเฟริซมาช่วย ใช้ 5 Mana";
								}
								else
								{
									if (text == "n_npc2")
									{
										result = "เหรียญที่ใช้เพื่อเรียก หมีมีมี่มาช่วย ใช้ 5 Mana";
									}
									else
									{
										if (text == "n_npc3")
										{
											result = "เหรียญที่ใช้เพื่อเรียก นกฮูกซินฟูมาช่วย ใช้ 5 Mana";
										}
										else
										{
											if (text == "n_npc4")
											{
												result = "เหรียญที่ใช้เพื่อเรียก นกแสกหลินหลินมาช่วย ใช้ 5 Mana";
											}
											else
											{
												// The order of these branches changes only how many
												// comparisons a lookup takes, not its result,
												// because no two branches test the same code.
												if (text == "n_npc6")
												{
													result = "เหรียญที่ใช้เพื่อเรียก แมวน้อยนิโค่มาช่วย ใช้ 5 Mana";
												}
												else
												{
													if (text == "n_npc7")
													{
														result = "เหรียญที่ใช้เพื่อเรียก แมวน้อยนิโค่มาช่วย ใช้ 5 Mana";
													}
													else
													{
														if (text == "n_npc8")
														{
															result = "เหรียญที่ใช้เพื่อเรียก แกะน้อยฟามาช่วย ใช้ 5 Mana";
														}
														else
														{
															if (text == "n_npc9")
															{
																result = "เหรียญที่ใช้เพื่อเรียก คุณแพะโกธานมาช่วย ใช้ 5 Mana";
															}
															else
															{
																// Two-digit codes such as "n_npc10" start here. A
																// new coin can be added as another else-if anywhere
																// in the chain, and each later position costs one
																// more comparison per lookup.
																if (text == "n_npc10")
																{
																	result = "เหรียญที่ใช้เพื่อเรียก จิงโจ้กูรูมาช่วย ใช้ 5 Mana";
																}
																else
																{
																	if (text == "n_npc11")
																	{
																		result = "เหรียญที่ใช้เพื่อเรียก หนูอาเบ็ตมาช่วย ใช้ 5 Mana";
																	}
																	else
																	{
																		if (text == "n_npc12")
																		{
																			result = "เหรียญที่ใช้เพื่อเรียก คุณหมูป่าสไตน์มาช่วย ใช้ 5 Mana";
																		}
																		else
																		{
																			if (text == "n_npc13")
																			{
																				result = "เหรียญที่ใช้เพื่อเรียก คุณอัลปาก้าอีฟมาช่วย ใช้ 5 Mana";
																			}
																			else
																			{
																				if (text == "n_npc14")
																				{
																					result = "เหรียญที่ใช้เพื่อเรียก นักบินกาซ่ามาช่วย ใช้ 5 Mana";
																				}
																				else
																				{
																					if (text == "n_npc15")
																					{
																						result = "เหรียญที่ใช้เพื่อเรียก ช่างตีเหล็กราซานมาช่วย ใช้ 5 Mana";
																					}
																					else
																					{
																						if (text == "n_npc16")
																						{
																							result = "เหรียญที่ใช้เพื่อเรียก เชฟจาม่อนมาช่วย ใช้ 5 Mana";
																						}
																						else
																						{
																							if (text == "n_npc17")
																							{
																								result = "เหรียญที่ใช้เพื่อเรียก หมีเสริฟอโคล่ามาช่วย ใช้ 5 Mana";
																							}
																							else
																							{
																								if (text == "n_npc18")
																								{
																									result = "เหรียญที่ใช้เพื่อเรียก บรรณารักษ์คาร์วี่มาช่วย ใช้ 5 Mana";
																								}
																								else
																								{
																									// Example: "n_npc19" matches on the twenty-fourth
																									// comparison.
																									if (text == "n_npc19")
																									{
																										result = "เหรียญที่ใช้เพื่อเรียก ลิงบาบูนโมโซลี่มาช่วย ใช้ 5 Mana";
																									}
																									else
																									{
																										if (text == "n_npc20")
																										{
																											result = "เหรียญที่ใช้เพื่อเรียก คุณดุกฟูมาช่วย ใช้ 5 Mana";
																										}
																										else
																										{
																											if (text == "n_npc21")
																											{
																												result = "เหรียญที่ใช้เพื่อเรียก คุณลีเมอร์มาช่วย ใช้ 5 Mana";
																											}
																											else
																											{
																												if (text == "n_npc22")
																												{
																													result = "เหรียญที่ใช้เพื่อเรียก คุณแรคคูณมาช่วย ใช้ 5 Mana";
																												}
																												else
																												{
																													if (text == "n_npc23")
																													{
																														result = "เหรียญที่ใช้เพื่อเรียก คุณสกั๊งมาช่วย ใช้ 5 Mana";
																													}
																													else
																													{
																														if (text == "n_npc24")
																														{
																															result = "เหรียญที่ใช้เพื่อเรียก ทหารเสือดำมาช่วย ใช้ 5 Mana";
																														}
																														else
																														{
																															if (text == "n_npc25")
																															{
																																result = "เหรียญที่ใช้เพื่อเรียก ทหารเสือดาวมาช่วย ใช้ 5 Mana";
																															}
																															else
																															{
																																// Example: "n_npc26" is reached on the thirty-first
																																// comparison. For codes from n_npc6 onward, the
																																// comparison count is the number plus five, because
																																// six n_veg tests and four earlier n_npc tests come
																																// before n_npc6.
																																if (text == "n_npc26")
																																{
																																	result = "เหรียญที่ใช้เพื่อเรียก แม่ทัพโบลดาสมาช่วย ใช้ 5 Mana";
																																}
																																else
																																{
																																	if (text == "n_npc27")
																																	{
																																		result = "เหรียญที่ใช้เพื่อเรียก อินทรีอิทารุสมาช่วย ใช้ 5 Mana";
																																	}
																																	else
																																	{
																																		if (text == "n_npc28")
																																		{
																																			result = "เหรียญที่ใช้เพื่อเรียก แมวน้ำเร็กกุมาช่วย ใช้ 5 Mana";
																																		}
																																		else
																																		{
																																			if (text == "n_npc29")
																																			{
																																				result = "เหรียญที่ใช้เพื่อเรียก เซียนเต่ากุยโบมาช่วย ใช้ 5 Mana";
																																			}
																																			else
																																			{
																																				if (text == "n_npc30")
																																				{
																																					result = "เหรียญที่ใช้เพื่อเรียก เซียนเต่ากุยลีมาช่วย ใช้ 5 Mana";
																																				}
																																				else
																																				{
																																					// getDes only compares strings and returns literals,
																																					// so repeated calls with the same code always give
																																					// back the same text.
																																					if (text == "n_npc31")
																																					{
																																						result = "เหรียญที่ใช้เพื่อเรียก นักสำรวจลิซ่ามาช่วย ใช้ 5 Mana";
																																					}
																																					else
																																					{
																																						if (text == "n_npc32")
																																						{
																																							result = "เหรียญที่ใช้เพื่อเรียก คุณหนูเจอร์บัวมาช่วย ใช้ 5 Mana";
																																						}
																																						else
																																						{
																																							if (text == "n_npc33")
																																							{
																																								result = "เหรียญที่ใช้เพื่อเรียก คุณนกเงือกมาช่วย ใช้ 5 Mana";
																																							}
																																							else
																																							{
																																								if (text == "n_npc34")
																																								{
																																									result = "เหรียญที่ใช้เพื่อเรียก คุณฮิปโปมาช่วย ใช้ 5 Mana";
																																								}
																																								else
																																								{
																																									if (text == "n_npc35")
																																									{
																																										result = "เหรียญที่ใช้เพื่อเรียก คุณเปโด้มาช่วย ใช้ 5 Mana";
																																									}
																																									else
																																									{
																																										if (text == "n_npc36")
																																										{
																																											result = "เหรียญที่ใช้เพื่อเรียก ตุ่นน้อยมินนี่มาช่วย ใช้ 5 Mana";
																																										}
																																										else
																																										{
																																											if (text == "n_npc37")
																																											{
																																												// This is the last branch of the chain. If this test
																																												// fails too, control falls out of every nested else
																																												// and result is still empty.
																																												result = "เหรียญที่ใช้เพื่อเรียก ตุ่นน้อยไมนี่มาช่วย ใช้ 5 Mana";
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
							}
						}
					}
				}
			}
		}
		// Returns the one description chosen above, or string.Empty when nothing matched. It is
		// never null, since result starts empty and each branch assigns a literal.
		return result;
	}

	/// <summary>
	/// Empty, and nothing in this class calls it; the lookup in getDes does not rely on it.
	/// </summary>
	public virtual void Main()
	{
	}
}
