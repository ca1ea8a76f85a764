/*
 * Two column-name constants for the ingredient table: its key and its text.
 */
namespace DBManager
{
	public class DbField_Ingredient
	{
		public const string INGREDIENT_CODE = "Code";

		public const string INGREDIENT_TEXT = "IngredientText";
	}
}
