/*
 * Maps an integer dialogue code to one fixed English line for the desert patrol quest, and returns
 * null when the code has no case. The method is static, so callers reach it through the type name
 * without any instance of the MonoBehaviour in a scene, and it keeps no state between calls. Codes
 * run from 2801 to 2894 in blocks grouped by tens. In the location blocks the first code is the
 * place name, and the next codes give the action and the result.
 */
using System;
using UnityEngine;

[Serializable]
public class Q28_DesertPatrol_eng : MonoBehaviour
{
	public static string getMessage(int code)
	{
		// Stays null unless a case matches, so a code with no case, such as 2808 or 0, comes back
		// as null; a caller that uses the result as text has to handle that null.
		string msg = null;
		
		// The #region lines inside the switch only fold the editor view and take no part in
		// matching; a code is matched by its exact int value alone, with no ranges.
		switch(code){
			
			
			#region master
			
			
					// Every case assigns once and then breaks; C# forbids falling through from one
					// non-empty case into the next, so each break is required and not just style.
					case 2801 : msg = "Hello Hero. As I used to said.";
		break;
					case 2802 : msg = "The map we have now is to old to use.";
		break;
					case 2803 : msg = "Especially the desert route.";
		break;
					case 2804 : msg = "Which has rapidly changed by the current of the Wind Valley.";
		break;
					case 2805 : msg = "Can you explore the direction sign at Desert Path…";
		break;
					case 2806 : msg = "Cacton Garden and Wind Valley please?";
		break;
					case 2807 : msg = "May you have a safe journey.";
		break;
					// Location blocks start at a multiple of ten with the place name, then give
					// the mapping line and the saved line; 2810, 2811 and 2812 form the first of
					// them.
					case 2810 : msg = "Desert Path";
		break;
					case 2811 : msg = "(Mapping Desert Path route.)";
		break;
					case 2812 : msg = "(This route has been saved.)";
		break;
					case 2820 : msg = "Cacton Garden";
		break;
					case 2821 : msg = "(Mapping Cacton Garden route)";
		break;
					case 2822 : msg = "(The bugs here strangely changed their behavior.)";
		break;
					case 2823 : msg = "They usually don't come to Cacton Garden…)";
		break;
					case 2824 : msg = "(This route has been saved.)";
		break;
					case 2830 : msg = "Wind Valley Entrance";
		break;
					case 2831 : msg = "(Mapping Wind Valley route)";
		break;
					case 2833 : msg = "(This route has been saved.)";
		break;
						
						
			#endregion
			
			#region end story
			
					// 2841 and 2891 return the same text under separate codes, so each closing
					// conversation is still picked by its own number.
					case 2841 : msg = "You are safe,aren't you Hero?";
		break;
					case 2842 : msg = "Sand Bugs in the Cacton  Garden?";
		break;
					case 2843 : msg = "They've never gone in there before.";
		break;
					case 2844 : msg = "Thank you for helping me.";
		break;
					case 2845 : msg = "About the matter, I'll go report to Mr.Boldas myself.";
		break;
						
			#endregion
			
			#region slave
								 
					case 2851 : msg = "Hello Hero.";
		break;
					case 2852 : msg = "From what we have been discovered. It looks like….";
		break;
					case 2853 : msg = "There are many group of Bugs moving down from the north.";
		break;
					case 2854 : msg = "If we do nothing, They will reach to the Light City soon.";
		break;
					case 2855 : msg = "Can you get the Detector from the sign at Desert Path….";
		break;
					case 2856 : msg = "Wind Valley and Sand Oasis for me?";
		break;
					case 2857 : msg = "If there's anything wrong, report to me immediately.";
		break;
						
						
			#endregion
			
			#region saved r&d team
			
					case 2860 : msg = "Desert Path";
		break;
					case 2861 : msg = "(Romoving the Detector from Desert Path sign.)";
		break;
					case 2862 : msg = "(The Detector has been removed.)";
		break;
						
					case 2870 : msg = "Wind Valley";
		break;
					case 2871 : msg = "(Romoving the Detector from Wind Valley sign.)";
		break;
					case 2872 : msg = "(The Detector has been removed.)";
		break;
						
					case 2880 : msg = "Sand Oasis";
		break;
					case 2881 : msg = "(Romoving the Detector from Sand Oasis sign.)";
		break;
					case 2882 : msg = "(The Detector has been removed.)";
		break;
						
						
			#endregion
			
			#region end story 2
			
					case 2891 : msg = "You are safe,aren't you Hero?";
		break;
					case 2892 : msg = "Lucky there's noting goes wrong.";
		break;
					case 2893 : msg = "Thank you for your patrol this time.";
		break;
					case 2894 : msg = "Anyway we still have to keep an eye on them for now.";
		break;
						
						
						
			#endregion
						
						
			
		}
		
		
		// Returns the constant literal for the code; C# interns string literals, so repeated calls
		// for one code give the same string instance.
		return msg;
	}
}
