using UnityEngine;

/// <summary>
/// Dialogue for the map survey quest; each sub-route uses its own block of ten, such as 2010, 2020,
/// 2060, 2070 and 2080.
/// </summary>
[System.Serializable]
public class Q20_SurveyingSnowPath_eng: MonoBehaviour {
		
		// 1 :( type 1 )

		//	2001-2007 npc begin dialog 
		
		//	2001	Hello Hero.
		//	2002	I have a favor to ask of you. 
		// 	2003	The map I have right now is a bit too old.
		//	2004	Some days ago Mr.Gotan has lost in the mountain for many days.
		//	2005	I think it's time to remake the map.
		//	2006	Can you help survey the direction sign…...
		//	2007	Snow Pine Forest and Samurai Fort for me,ok?
		//	2008	May you have a safe journey.
		
		// 2 : ( type 2 ) 
		
		//	2010-2012 complete dialog : type 2-1 : Snow Pine Forest  
		
		//	2010	Snow Pine Forest 
		//	2011	(Mapping Snow Pine Forest.)
		//	2012	(…This route has been saved.)

		//	2020-2022 complete dialog : type 2-2 : Samurai Fort
		
		//	2020	Samurai Fort
		//	2021	(Mapping Samurai Fort.)
		//	2022	(…This route has been saved.)
		

		// 3 : ( type 3 )

		// 2031-2033 epilogue dialog : after complete 2 sub q  

		//	2031	You are safe,aren't you Hero?
		//	2032	Thank you very much for help make the map.
		//	2033	From now on, Nobody will get lost over there again.
		
		// 4 :( type 4 )

		//	2051-2059 npc begin dialog 
		
		//	2051	Hello Hero.
		//	2052	I have a favor to ask of you once again.
		//	2053	The direction sign at the Snow Moutain.
		//	2054	Looks like someone has bended it to point at the wrong direction.
		//	2055	Must be the Samurai Bug around that area.
		//	2056	Can you go and redirect the sign at...
		//	2057	Snow Pine Forest ,Samurai Fort 
		//	2058	And Snow Pass to the original way,ok?
		//	2059	May you have a safe journey.
		
		// 5 : ( type 5 ) 
		
		//	2060-2062 complete dialog : type 5-1 : Snow Pine Forest  
		
		//	2060	Snow Pine Forest
		//	2061	(Readjust the sign's direction Snow Pine Forest.)
		//	2062	(This sign has been readjusted.)
		
		//	2070-2072 complete dialog : type 5-2 : Samurai Fort
		
		//	2070	Samurai Fort
		//	2071	(Readjust the sign's direction Samurai Fort.)
		//	2072	(This sign has been readjusted.)
		

		//	2080-2082 complete dialog : type 5-3 : Snow Pass
		
		//	2080	Snow Pass
		//	2081	(Readjust the sign's direction Snow Pass.)
		//	2082	(This sign has been readjusted.)
		

		// 6 : ( type 6 )

		// 2091-2092 epilogue dialog : after complete 2 sub q  

		//	2091	You are safe,aren't you Hero? Thank you very much.
		//	2092	From now on, Nobody will get lost over there again.
		
    
    public static string getMessage(int code){
        // Returns null for codes without a case, such as 2009, 2013 or 2090.
        string message = null;
        switch(code){
            // request dialog 
            case 2001:
                message = "Hello Hero.";
                break;
            case 2002:
                message = "I have a favor to ask of you.";
                break;
            case 2003:
                message = "The map I have right now is a bit too old.";
                break;
            case 2004:
                message = "Some days ago Mr.Gotan has lost in the mountain for many days.";
                break;
            case 2005:
                message = "I think it's time to remake the map.";
                break;
            case 2006:
                // 2006 and 2007 read as one sentence split over two lines, so they are meant to be
                // shown in order.
                message = "Can you help survey the direction sign…...";
                break;
            case 2007:
                message = "Snow Pine Forest and Samurai Fort for me,ok?";
                break;
            case 2008:
                message = "May you have a safe journey.";
                break;
				
			case 2010:
                // Each route block opens with its place name at the round code; the sub-route
                // number is the tens digit.
                message = "Snow Pine Forest";
                break;
			case 2011:
                message = "(Mapping Snow Pine Forest.)";
                break;
            case 2012:
                message = "(…This route has been saved.)";
                break;
			case 2020:
                message = "Samurai Fort";
                break;
            case 2021:
                message = "(Mapping Samurai Fort.)";
                break;
			case 2022:
                message = "(…This route has been saved.)";
                break;
				
				
			case 2031:
                message = "You are safe,aren't you Hero?";
                break;
			case 2032:
                message = "Thank you very much for help make the map.";
                break;
			case 2033:
                // 2033 and 2092 return the same text.
                message = "From now on, Nobody will get lost over there again.";
                break;
			
			case 2051:
                message = "Hello Hero.";
                break;
            case 2052:
                message = "I have a favor to ask of you once again.";
                break;
            case 2053:
                message = "The direction sign at the Snow Moutain.";
                break;
            case 2054:
                message = "Looks like someone has bended it to point at the wrong direction.";
                break;
            case 2055:
                message = "Must be the Samurai Bug around that area.";
                break;
            case 2056:
                message = "Can you go and redirect the sign at...";
                break;
            // 2056 to 2058 form one sentence naming the three routes of the second run.
            case 2057:
                message = "Snow Pine Forest ,Samurai Fort ";
                break;
            case 2058:
                message = "And Snow Pass to the original way,ok?";
                break;
			case 2059:
                message = "May you have a safe journey.";
                break;
			
			case 2060:
                message = "Snow Pine Forest";
                break;
			case 2061:
                message = "(Readjust the sign's direction Snow Pine Forest.)";
                break;
            case 2062:
                message = "(This sign has been readjusted.)";
                break;
				
			case 2070:
                message = "Samurai Fort";
                break;
			case 2071:
                message = "(Readjust the sign's direction Samurai Fort.)";
                break;
            case 2072:
                message = "(This sign has been readjusted.)";
                break;
			
			case 2080:
                message = "Snow Pass";
                break;
			case 2081:
                message = "(Readjust the sign's direction Snow Pass.)";
                break;
            case 2082:
                message = "(This sign has been readjusted.)";
                break;
        
		
			case 2091:
                message = "You are safe,aren't you Hero? Thank you very much.";
                break;
			case 2092:
                message = "From now on, Nobody will get lost over there again.";
                break;
			
			
			

		}
        // Null means no line exists for the code.
        return message;
        }
		
}
