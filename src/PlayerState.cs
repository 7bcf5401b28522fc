/*
 * Player states; Down is pinned to 2, so Fall through OnlyPowerUp run from 3 to 9.
 */
using UnityEngine;




public enum PlayerState
{
	Idle,
	Down	=	2,
	Fall,
	Hard_Fall,
	Hit,
	Jump,
	Power,
	Up,
	OnlyPowerUp,
}
