/*
 * Building kinds as fixed integers; Game keeps the chosen kind while in the Building state.
 */
namespace Survival
{
    public class Buildings
    {
        public enum BuildingType
        {
            Bonfire = 0,
            Floor = 1,
            Wall = 2,
            WallWindow = 3,
            WallDoor = 4,
            Roof = 5,
            Door = 6,
            Pumpkin = 7
        }
    }
}
