//Dentro del nivel
//Current Stage
public enum CurrentScreen
{
	Screen_1	=	1,
	Screen_2	=	2,
	Screen_3	=	3,
	Screen_4	=	4,
	Screen_5	=	5,
	Screen_6	=	6,
	Screen_7	=	7,
	Screen_8	=	8,
	Screen_9	=	9,
	Screen_10	=	10,
	Screen_11	=	11,
	Screen_12	=	12,
	/// <summary>
	/// SelectStage and None continue the explicit numbering after the twelve screens, at 13 and 14.
	/// </summary>
	SelectStage	=	13,
	None		=	14
}

//Warps When Player get the warp the screen scroll to right and player stay in the son's Warps.
public enum Warp
{
	Warp_1		=	1,
	Warp_2		=	2,
	Warp_3		=	3,
	Warp_4		=	4,
	Warp_5		=	5,
	Warp_6		=	6,
	Warp_7		=	7,
	Warp_8		=	8,
	Warp_9		=	9,
	Warp_10		=	10,
	Warp_11		=	11,
	Warp_12		=	12,
	/// <summary>
	/// None is 13, one past the last warp.
	/// </summary>
	None		=	13
}

//Type of Room (Transition of Level)
public enum TypeRoom
{
	Cinematic	=	1,
	Tematic		=	2,
	Mirror		=	3,
	None		=	4
}

//Tematic Room Type (Include Type Room Tematic)
public enum TypeTematic
{
	Bullet	=	1,
	Buttom	=	2,
	Giro	=	3,
	Plataform	=	4,
	PlataformShow	=	5,
	Guillotine		=	6,
	PlataformBroke	=	7,
	Wall			=	8,
	Golem			=	9,
	MobilBlock		=	10,
	TextCinematic	=	11,
	Hole			=	12,
	Wall2			=	13,
	None			=	14
}

//Stage Level
public enum Stage
{
	Stage1	=	1,
	/// <summary>
	/// Stage2 onward count up from 1, so Stage7 is 7 and None is 8.
	/// </summary>
	Stage2,
	Stage3,
	Stage4,
	Stage5,
	Stage6,
	Stage7,
	None
}

public enum OptionButton
{
	None
}

public enum ReturnValues
{
	Incomplete 	=	1,
	Continue	=	0,
	/// <summary>
	/// None shares the value 1 with Incomplete, so the two compare equal and only Continue is 0.
	/// </summary>
	None		=	Incomplete 
}
