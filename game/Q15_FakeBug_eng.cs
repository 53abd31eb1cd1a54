using UnityEngine;

/// <summary>
/// Dialogue for the bug-horn quest; the comment block above lists each code with its text and must
/// be kept in step with the cases by hand.
/// </summary>
[System.Serializable]
public class Q15_FakeBug_eng : MonoBehaviour {
    
    // 15
		//  1511-1526 begin dialog 
   		
		//	1511	Bro' (Sis')! Can you help me?
		//	1512	I need you to get me a Bug Horn for me.
		//	1513	Can you do that? I really want it..
		
		// 15 : ( type 14 ) 

		//	1521-1536 complete (no_have_item) dialog 
		
		//	1521	It's really a Bug Horn! You are so cool!
		//	1522	Ah…is there anything else~.
		//	1523	Yes! Yes!
		//	1524	Do you have a glue? Fine me some gum resin!
		
		
		
		//	1531-1536 complete (have_item) dialog 
		
		//	1531	Got the glue? Awesome!
		//	1532	Now I can make the Bug Horn Headband!
		//	1533	Put it on like this! Like a bug,isn' tit!?
		//	1534	I feel like I'm Ninja Bug.
		//	1535	I have made plenty of them, let me give you one.
		//	1536	Just get it from Memii,ok?
		//	1537	Right!…Better go tease Fah~.
		
		//	 15 : ( type 15 )
		
		//	   1551-1556 begin dialog 
		
		//	1551	Bro' (Sis')! Can you help me again?
		//	1552	I need you to get me a Bug Horn.
		//	1553	The Headband I made last time are all ruined.
		//	1554	Can you help me find a new one?
		
		//	 15 : ( type 16 )
		
		//	1561-1566 complete (no_have_item) dialog 
		
		//	1561	Can you help me find a new one?
		//	1562	Yes! Yes! The old glue is not sticky enough.
		//	1563	I need a better glue, find some for me please.
		
		
		//	 15 : ( type 17 )
		
		//	1571-1576 complete (have_item) dialog 
		
		//	1571	Got the glue? Awesome!
		//	1572	Now I can make the new Bug Horn Headband!
		//	1573	Here comes the Ninja Bug!!
		//	1574	I have made plenty of them, let me give you one.
		//	1575	Just get it from Memii,ok?
		//	1576	Very well…Better go tease Fah~.
		
		
    
    public static string getMessage(int code){
        // Returns null for any code not listed, for example 1514 or 1525.
        string message = null;
        switch(code){
            // request dialog 
            case 1511:
                message = "Bro' (Sis')! Can you help me?";
                break;
            case 1512:
                message = "I need you to get me a Bug Horn for me.";
                break;
            case 1513:
                message = "Can you do that? I really want it..";
                break;
            case 1521:
                message = "It's really a Bug Horn! You are so cool!";
                break;
            case 1522:
                message = "Ah…is there anything else~.";
                break;
            case 1523:
                message = "Yes! Yes!";
                break;
            case 1524:
                message = "Do you have a glue? Fine me some gum resin!";
                break;
            case 1531:
                message = "Got the glue? Awesome!";
                break;
            case 1532:
                message = "Now I can make the Bug Horn Headband!";
                break;
            case 1533:
                message = "Put it on like this! Like a bug,isn' tit!?";
                break;
            case 1534:
                message = "I feel like I'm Ninja Bug.";
                break;
            case 1535:
                message = "I have made plenty of them, let me give you one.";
                break;
            case 1536:
                message = "Just get it from Memii,ok?";
                break;
			case 1537:
                message = "Right!…Better go tease Fah~.";
                break;		
			case 1551:
                message = "Bro' (Sis')! Can you help me again?";
                break;
            case 1552:
                message = "I need you to get me a Bug Horn.";
                break;
            case 1553:
                message = "The Headband I made last time are all ruined.";
                break;
            case 1554:
                message = "Can you help me find a new one?";
                break;
			case 1561:
                // 1561 repeats the text of 1554.
                message = "Can you help me find a new one?";
                break;
            case 1562:
                message = "Yes! Yes! The old glue is not sticky enough.";
                break;
            case 1563:
                message = "I need a better glue, find some for me please.";
                break;
			case 1571:
                message = "Got the glue? Awesome!";
                break;
            case 1572:
                message = "Now I can make the new Bug Horn Headband!";
                break;
            case 1573:
                message = "Here comes the Ninja Bug!!";
                break;
            case 1574:
                message = "I have made plenty of them, let me give you one.";
                break;
            case 1575:
                message = "Just get it from Memii,ok?";
                break;
			case 1576:
                message = "Very well…Better go tease Fah~.";
                break;
				
			
			

		}
        // Single return; message is null when nothing matched.
        return message;
        }
		
		}
