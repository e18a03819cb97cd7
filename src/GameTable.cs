/*
 * Declares an empty class in namespace HH with no members.
 */
namespace HH{
	class GameTable{
	}
}
