/*
 * Builds a fixed catalogue of crafting recipes once, in the constructor, and then answers lookups
 * over it. Each Init method builds item stacks with IItemStackFactory and passes them through
 * AddSimpleRecipe or AddWorkbenchRecipe to IRecipeFactory. Every recipe the factory returns goes
 * into _allRecipes, and simple ones also go into _simpleRecipes. Tool recipes are generated from
 * three parallel tables instead of being listed one by one. After construction the class itself
 * only reads the lists: GetRecipeById, GetRecipeByItemId and GetRecipes search or return them, and
 * Craft only raises the CraftRecipe event with a recipe id.
 */
using System;
using System.Collections.Generic;
using Planet.Enums;
using Planet.Model.Craft;
using Planet.Model.Map.Item;

namespace Planet.Controller
{
    /// <summary>
    ///     Сервис предоставляющий информацию о рецептах
    /// </summary>
    public class CraftRecipesService : ICraftRecipesService
    {
        /// <summary>
        /// Used only while the constructor runs. The Add methods call it, and the constructor sets
        /// it to null once all Init methods have finished.
        /// </summary>
        private readonly IRecipeFactory _recipeFactory;
        /// <summary>
        ///     Все рецепты
        /// </summary>
        private readonly List<IRecipe> _allRecipes = new List<IRecipe>();

        /// <summary>
        ///     Простые рецепты
        /// </summary>
        private readonly List<IRecipe> _simpleRecipes = new List<IRecipe>();

        // Для генерации рецептов инструментов
        private readonly byte[] _componentsCount = { 1, 3, 3, 2, 2 };
        /// <summary>
        /// Indexed by the row of _toolsId, so every tool in row i takes _componentsId[i] as its
        /// main component. _componentsCount is indexed by the column instead.
        /// </summary>
        private readonly short[] _componentsId = { 5, 4, 265, 266, 264 };
        /// <summary>
        /// A 5×5 grid. The row picks the main component from _componentsId, and the column picks
        /// its count from _componentsCount. Column 4 holds the ids that InitToolRecipes skips.
        /// </summary>
        private readonly short[][] _toolsId = new short[][]
        {
             new short[]{269, 271, 270, 268, 290},
             new short[]{273, 275, 274, 272, 291},
             new short[]{256, 258, 257, 267, 292},
             new short[]{284, 286, 285, 283, 294},
             new short[]{277, 279, 278, 276, 293}
        };

        /// <summary>
        ///     Создание сервиса предоставляющего рецепты Крафта
        /// </summary>
        /// <param name="itemStackFactory">Фабрика для создания стаков предметов</param>
        /// <param name="recipeFactory"></param>
        public CraftRecipesService(IItemStackFactory itemStackFactory, IRecipeFactory recipeFactory)
        {
            // This must be assigned before any Init call, because AddSimpleRecipe and
            // AddWorkbenchRecipe dereference _recipeFactory.
            _recipeFactory = recipeFactory;
            // The call order fixes the order of _allRecipes: simple recipes first, then workbench,
            // armor and tools. GetRecipeByItemId returns the first match in that order.
            InitSimpleRecipes(itemStackFactory);
            InitWorkbenchRecipes(itemStackFactory);
            InitArmorRecipes(itemStackFactory);
            InitToolRecipes(itemStackFactory);
            // From here on the Add methods would throw NullReferenceException, so recipes can only
            // be registered during construction.
            _recipeFactory = null;
        }

        #region Методы инициализации рецептов

        /// <summary>
        ///     Инициализация рецептов для верстака
        /// </summary>
        /// <param name="itemStackFactory">Фабрика для создания стаков предметов</param>
        private void InitWorkbenchRecipes(IItemStackFactory itemStackFactory)
        {
            // Рецепты для верстака
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(54, 1, 0), CraftGroup.Block, 7, false,
                               itemStackFactory.CreateItemStack(5, 8, 0));

            // The fourth argument is passed to the factory as checkMetadata. Most recipes pass
            // true; a few, such as ids 7, 78 and 83, pass false.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(61, 1, 0), CraftGroup.Block, 8, true,
                               itemStackFactory.CreateItemStack(4, 8, 0));

            // Results can have a count above one. This recipe yields three 324 from six 5.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(324, 3, 0), CraftGroup.Block, 10, true,
                               itemStackFactory.CreateItemStack(5, 6, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(330, 3, 0), CraftGroup.Block, 11, true,
                               itemStackFactory.CreateItemStack(265, 6, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(65, 3, 0), CraftGroup.Block, 12, true,
                               itemStackFactory.CreateItemStack(280, 7, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(57, 1, 0), CraftGroup.Item, 19, true,
                               itemStackFactory.CreateItemStack(264, 9, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(41, 1, 0), CraftGroup.Item, 20, true,
                               itemStackFactory.CreateItemStack(266, 9, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(42, 1, 0), CraftGroup.Item, 21, true,
                               itemStackFactory.CreateItemStack(265, 9, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(22, 1, 0), CraftGroup.Item, 68, true,
                               itemStackFactory.CreateItemStack(351, 9, 0));

            // Six recipes (ids 96–101) produce item 44 and differ only in the third
            // CreateItemStack argument of their result and component. GetRecipeByItemId(44)
            // ignores that argument and returns id 96, the first one added.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(44, 6, 0), CraftGroup.Block, 96, true,
                               itemStackFactory.CreateItemStack(1, 3, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(44, 6, 1), CraftGroup.Block, 97, true,
                               itemStackFactory.CreateItemStack(24, 3, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(44, 6, 3), CraftGroup.Block, 98, true,
                               itemStackFactory.CreateItemStack(4, 3, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(44, 6, 4), CraftGroup.Block, 99, true,
                               itemStackFactory.CreateItemStack(45, 3, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(44, 6, 5), CraftGroup.Block, 100, true,
                               itemStackFactory.CreateItemStack(98, 3, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(44, 6, 6), CraftGroup.Block, 101, true,
                               itemStackFactory.CreateItemStack(112, 3, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(96, 1, 0), CraftGroup.Block, 78, false,
                               itemStackFactory.CreateItemStack(5, 6, 0));

            // A recipe can list several components through the params array. Here it is four 5
            // plus two 280, for three 85.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(85, 3, 0), CraftGroup.Block, 70, true,
                               itemStackFactory.CreateItemStack(5, 4, 0), itemStackFactory.CreateItemStack(280, 2, 0));

            // Recipes 70–73 share a result count and components, but they differ in the output
            // item and in the third argument of the 5 stack (0 to 3).
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(188, 3, 0), CraftGroup.Block, 71, true,
                               itemStackFactory.CreateItemStack(5, 4, 1), itemStackFactory.CreateItemStack(280, 2, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(189, 3, 0), CraftGroup.Block, 72, true,
                               itemStackFactory.CreateItemStack(5, 4, 2), itemStackFactory.CreateItemStack(280, 2, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(190, 3, 0), CraftGroup.Block, 73, true,
                               itemStackFactory.CreateItemStack(5, 4, 3), itemStackFactory.CreateItemStack(280, 2, 0));

            // Recipes 74–77 reverse the counts of 70–73: two 5 and four 280 give one item instead
            // of three.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(107, 1, 0), CraftGroup.Block, 74, true,
                               itemStackFactory.CreateItemStack(5, 2, 0), itemStackFactory.CreateItemStack(280, 4, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(183, 1, 0), CraftGroup.Block, 75, true,
                               itemStackFactory.CreateItemStack(5, 2, 1), itemStackFactory.CreateItemStack(280, 4, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(184, 1, 0), CraftGroup.Block, 76, true,
                               itemStackFactory.CreateItemStack(5, 2, 2), itemStackFactory.CreateItemStack(280, 4, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(185, 1, 0), CraftGroup.Block, 77, true,
                               itemStackFactory.CreateItemStack(5, 2, 3), itemStackFactory.CreateItemStack(280, 4, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(53, 1, 0), CraftGroup.Block, 79, true,
                               itemStackFactory.CreateItemStack(5, 6, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(134, 1, 0), CraftGroup.Block, 80, true,
                               itemStackFactory.CreateItemStack(5, 6, 1));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(135, 1, 0), CraftGroup.Block, 81, true,
                               itemStackFactory.CreateItemStack(5, 6, 2));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(136, 1, 0), CraftGroup.Block, 82, true,
                               itemStackFactory.CreateItemStack(5, 6, 3));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(128, 1, 0), CraftGroup.Block, 83, false,
                               itemStackFactory.CreateItemStack(24, 6, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(108, 1, 0), CraftGroup.Block, 85, false,
                               itemStackFactory.CreateItemStack(45, 6, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(109, 1, 0), CraftGroup.Block, 86, false,
                               itemStackFactory.CreateItemStack(98, 6, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(114, 1, 0), CraftGroup.Block, 87, false,
                               itemStackFactory.CreateItemStack(112, 6, 0));

            // Ids 88–90 reuse the component stacks of recipes 80–82 (six 5 with third argument 1
            // to 3), but they yield three items instead of one.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(427, 3, 0), CraftGroup.Block, 88, true,
                               itemStackFactory.CreateItemStack(5, 6, 1));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(428, 3, 0), CraftGroup.Block, 89, true,
                               itemStackFactory.CreateItemStack(5, 6, 2));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(429, 3, 0), CraftGroup.Block, 90, true,
                               itemStackFactory.CreateItemStack(5, 6, 3));

            // Ids 92–95 each yield six 126, and the result's third argument matches the third
            // argument of its 5 component.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(126, 6, 0), CraftGroup.Block, 92, true,
                               itemStackFactory.CreateItemStack(5, 3, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(126, 6, 1), CraftGroup.Block, 93, true,
                               itemStackFactory.CreateItemStack(5, 3, 1));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(126, 6, 2), CraftGroup.Block, 94, true,
                               itemStackFactory.CreateItemStack(5, 3, 2));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(126, 6, 3), CraftGroup.Block, 95, true,
                               itemStackFactory.CreateItemStack(5, 3, 3));

            // This yields sixteen items from six components, the largest result count in the
            // catalogue.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(101, 16, 0), CraftGroup.Block, 102, false,
                               itemStackFactory.CreateItemStack(265, 6, 0));

            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(102, 16, 0), CraftGroup.Block, 103, false,
                               itemStackFactory.CreateItemStack(20, 6, 0));
        }

        /// <summary>
        ///    Инициализация рецептов для инструментов
        /// </summary>
        /// <param name="itemStackFactory">Фабрика для создания стаков предметов</param>
        private void InitToolRecipes(IItemStackFactory itemStackFactory)
        {
            // Tool recipe ids start at 40. Because the counter also advances for skipped cells,
            // the tool at row i, column j always gets id 40 + 5·i + j.
            int recipeId = 40; 
            // Example with i = 1 and j = 2: the tool is 274, its id is 40 + 5 + 2 = 47, and it
            // needs three of _componentsId[1] = 4 plus two 280.
            for (int i = 0; i < _toolsId.Length; ++i)
            {
                // Every row of _toolsId has five entries, the same length as _componentsCount, so
                // _componentsCount[j] stays in range.
                for (int j = 0; j < _toolsId[i].Length; ++j)
                {
                    //Для палок
                    if (_toolsId[i][j] == 290 || _toolsId[i][j] == 291 || _toolsId[i][j] == 292 || _toolsId[i][j] == 294 || _toolsId[i][j] == 293)
                    {
                        // The id is used up even though no recipe is added. This keeps later tools
                        // on the 40 + 5·i + j formula and leaves ids 44, 49, 54, 59 and 64 without
                        // a recipe from this loop.
                        recipeId++;
                        // All five skipped ids sit in column 4, so each row adds at most four
                        // recipes and the ids used run from 40 to 63.
                        continue;
                    }
                    // The post-increment passes the current id and then advances it for the next
                    // cell. Every tool also needs two 280 in addition to its row's component.
                    AddWorkbenchRecipe(itemStackFactory.CreateItemStack(_toolsId[i][j], 1, 0), CraftGroup.Tool, recipeId++, true,
                               itemStackFactory.CreateItemStack(_componentsId[i], _componentsCount[j], 0), 
                               itemStackFactory.CreateItemStack(280, 2, 0));
                }
            }
        }

        /// <summary>
        ///    Инициализация рецептов для брони
        /// </summary>
        /// <param name="itemStackFactory">Фабрика для создания стаков предметов</param>
        private void InitArmorRecipes(IItemStackFactory itemStackFactory)
        {
            #region Кожаная броня
            // Each armor block adds four recipes, which need 5, 8, 6 and 4 of one material. The
            // ids run consecutively from 23 to 38 across the four blocks.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(298, 1, 0), CraftGroup.Armor, 23, true, 
                               itemStackFactory.CreateItemStack(334, 5, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(299, 1, 0), CraftGroup.Armor, 24, true,
                               itemStackFactory.CreateItemStack(334, 8, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(300, 1, 0), CraftGroup.Armor, 25, true,
                               itemStackFactory.CreateItemStack(334, 6, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(301, 1, 0), CraftGroup.Armor, 26, true,
                               itemStackFactory.CreateItemStack(334, 4, 0));
            #endregion

            #region Бронзовая броня
            // This block uses the same counts and order as the one above, with 266 as the
            // material.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(314, 1, 0), CraftGroup.Armor, 27, true,
                               itemStackFactory.CreateItemStack(266, 5, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(315, 1, 0), CraftGroup.Armor, 28, true,
                               itemStackFactory.CreateItemStack(266, 8, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(316, 1, 0), CraftGroup.Armor, 29, true,
                               itemStackFactory.CreateItemStack(266, 6, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(317, 1, 0), CraftGroup.Armor, 30, true,
                               itemStackFactory.CreateItemStack(266, 4, 0));
            #endregion

            #region Железная броня
            // The material here is 265. The ids continue at 31 to 34.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(306, 1, 0), CraftGroup.Armor, 31, true,
                               itemStackFactory.CreateItemStack(265, 5, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(307, 1, 0), CraftGroup.Armor, 32, true,
                               itemStackFactory.CreateItemStack(265, 8, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(308, 1, 0), CraftGroup.Armor, 33, true,
                               itemStackFactory.CreateItemStack(265, 6, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(309, 1, 0), CraftGroup.Armor, 34, true,
                               itemStackFactory.CreateItemStack(265, 4, 0));
            #endregion

            #region Золотая броня
            // The material here is 264, and 38 is the last armor id.
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(310, 1, 0), CraftGroup.Armor, 35, true,
                               itemStackFactory.CreateItemStack(264, 5, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(311, 1, 0), CraftGroup.Armor, 36, true,
                               itemStackFactory.CreateItemStack(264, 8, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(312, 1, 0), CraftGroup.Armor, 37, true,
                               itemStackFactory.CreateItemStack(264, 6, 0));
            AddWorkbenchRecipe(itemStackFactory.CreateItemStack(313, 1, 0), CraftGroup.Armor, 38, true,
                               itemStackFactory.CreateItemStack(264, 4, 0));
            #endregion

        }

        /// <summary>
        ///     Инициализация простых рецептов
        /// </summary>
        /// <param name="itemStackFactory">Фабрика для создания стаков предметов</param>
        private void InitSimpleRecipes(IItemStackFactory itemStackFactory)
        {
            // Simple recipe ids are not contiguous: 0–6 come first, then 65–67, 69 and 91 are
            // mixed in among them.
            AddSimpleRecipe(itemStackFactory.CreateItemStack(280, 4, 0), CraftGroup.Tool, 0, false,
                            itemStackFactory.CreateItemStack(5, 2, 0));

            // This recipe uses CraftGroup.Tool and needs two one-item components, yielding four
            // 50.
            AddSimpleRecipe(itemStackFactory.CreateItemStack(50, 4, 0), CraftGroup.Tool, 1, true,
                            itemStackFactory.CreateItemStack(280, 1, 0),
                            itemStackFactory.CreateItemStack(263, 1, 0));

            // Recipes 2 and 65–67 all yield four 5 from one 17, with the third argument of the
            // result matching that of the component. GetRecipeByItemId(5) returns id 2, because
            // simple recipes are added first.
            AddSimpleRecipe(itemStackFactory.CreateItemStack(5, 4, 0), CraftGroup.Block, 2, true,
                            itemStackFactory.CreateItemStack(17, 1, 0));

            AddSimpleRecipe(itemStackFactory.CreateItemStack(5, 4, 1), CraftGroup.Block, 65, true,
                            itemStackFactory.CreateItemStack(17, 1, 1));

            AddSimpleRecipe(itemStackFactory.CreateItemStack(5, 4, 2), CraftGroup.Block, 66, true,
                           itemStackFactory.CreateItemStack(17, 1, 2));

            AddSimpleRecipe(itemStackFactory.CreateItemStack(5, 4, 3), CraftGroup.Block, 67, true,
                           itemStackFactory.CreateItemStack(17, 1, 3));

            // This passes checkMetadata false, like recipe 0.
            AddSimpleRecipe(itemStackFactory.CreateItemStack(58, 1, 0), CraftGroup.Block, 3, false,
                            itemStackFactory.CreateItemStack(5, 4, 0));

            // This undoes workbench recipe 19, which turns nine 264 into one 57. Recipes 5, 6 and
            // 69 undo recipes 21, 20 and 68 the same way.
            AddSimpleRecipe(itemStackFactory.CreateItemStack(264, 9, 0), CraftGroup.Item, 4, true,
                            itemStackFactory.CreateItemStack(57, 1, 0));

            AddSimpleRecipe(itemStackFactory.CreateItemStack(265, 9, 0), CraftGroup.Item, 5, true,
                            itemStackFactory.CreateItemStack(42, 1, 0));

            AddSimpleRecipe(itemStackFactory.CreateItemStack(266, 9, 0), CraftGroup.Item, 6, true,
                            itemStackFactory.CreateItemStack(41, 1, 0));

            AddSimpleRecipe(itemStackFactory.CreateItemStack(351, 9, 0), CraftGroup.Item, 69, true,
                            itemStackFactory.CreateItemStack(22, 1, 0));

            // This is registered as a simple recipe, so it is added to both lists even though it
            // turns four 265 into one item.
            AddSimpleRecipe(itemStackFactory.CreateItemStack(167, 1, 0), CraftGroup.Block, 91, true,
                            itemStackFactory.CreateItemStack(265, 4, 0));

        }

        /// <summary>
        ///     Добавить простой рецепт
        /// </summary>
        /// <param name="result">Результат крафта</param>
        /// <param name="group">Группа крафта</param>
        /// <param name="recipeId">Идентификатор рецепта</param>
        /// <param name="checkMetadata">Проверять содержание в инвентаре ингридиенты с ингридиентами, которые написаны в рецепте</param>
        /// <param name="components">Список компонентов для создания результата</param>
        private void AddSimpleRecipe(ItemStack result, CraftGroup group, int recipeId, bool checkMetadata,
                                     params ItemStack[] components)
        {
            // The factory may return null for a given set of arguments. In that case the recipe is
            // left out of both lists and its id simply has no entry.
            var recipe = _recipeFactory.CreateSimpleRecipe(result, group, recipeId, checkMetadata, components);
            if (recipe != null)
            {
                // Simple recipes go into both lists, so GetRecipes(All) includes them.
                _allRecipes.Add(recipe);
                // Only AddSimpleRecipe writes to this list, so it never holds workbench, armor or
                // tool recipes.
                _simpleRecipes.Add(recipe);
            }
        }

        /// <summary>
        ///    Добавить рецепт для верстака
        /// </summary>
        /// <param name="result">Результат крафта</param>
        /// <param name="group">Группа крафта</param>
        /// <param name="recipeId">Идентификатор рецепта</param>
        /// <param name="checkMetadata">Проверять содержание в инвентаре ингридиенты с ингридиентами, которые написаны в рецепте</param>
        /// <param name="components">Список компонентов для создания результата</param>
        private void AddWorkbenchRecipe(ItemStack result, CraftGroup group, int recipeId, bool checkMetadata,
                                        params ItemStack[] components)
        {         
            // This calls the workbench variant of the factory. Armor and tool recipes come through
            // here as well.
            var recipe = _recipeFactory.CreateWorkbenchRecipe(result, group, recipeId, checkMetadata, components);
            // Workbench recipes are stored only in _allRecipes, and a null from the factory is
            // dropped.
            if (recipe != null) _allRecipes.Add(recipe);
        }

        #endregion

        #region Implementation of ICraftRecipesService

        /// <summary>
        /// The handler receives only the recipe id, not the IRecipe itself.
        /// </summary>
        public event Action<int> CraftRecipe;

        /// <summary>
        ///    Получить список простых рецептов.
        /// </summary>
        public List<IRecipe> SimpleRecipes
        {
            // This returns the internal list instance itself, so changes a caller makes are seen
            // by every later lookup.
            get { return _simpleRecipes; }
        }


        /// <summary>
        ///    Получить список всех рецептов
        /// </summary>
        public List<IRecipe> AllRecipes
        {
            // Like SimpleRecipes, this hands out the internal list rather than a copy.
            get { return _allRecipes; }
        }

        /// <summary>
        ///   Создание рецепта
        /// </summary>
        /// <param name="recipe"></param>
        public void Craft(IRecipe recipe)
        {
            // Craft checks nothing and consumes nothing here; any effect comes from the
            // CraftRecipe subscribers. A null recipe throws NullReferenceException when RecipeId
            // is read.
            OnCraftRecipe(recipe.RecipeId);
        }

        /// <summary>
        ///    Оповещение о создании рецепта
        /// </summary>
        /// <param name="recipeId">Рецепт</param>
        private void OnCraftRecipe(int recipeId)
        {
            // The event field is null while nobody is subscribed, so without this check raising it
            // would throw.
            if (CraftRecipe != null)
            {
                CraftRecipe(recipeId);
            }
        }

        /// <summary>
        ///     Получить рецепт по идентификатору
        /// </summary>
        /// <param name="recipeId"></param>
        /// <returns></returns>
        public IRecipe GetRecipeById(int recipeId)
        {
            // This is a linear scan in insertion order. Ids are expected to be unique, but if two
            // matched, the earlier one would win.
            for (int i = 0; i < _allRecipes.Count; i++)
            {
                var recipe = _allRecipes[i];
                if (recipe.RecipeId == recipeId)
                {
                    return recipe;
                }
            }
            // This is reached for ids that were never registered, such as 39, or 44, which the
            // tool loop skips.
            return null;
        }

        /// <summary>
        ///    Получить рецепт по предмету в результате рецепта
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public IRecipe GetRecipeByItemId(int itemId)
        {
            // Only the result's Item.Id is compared. Count and the third CreateItemStack argument
            // are ignored, so for results made by several recipes this returns the one added
            // first.
            for (int i = 0; i < _allRecipes.Count; i++)
            {
                var recipe = _allRecipes[i];
                // This reads CraftingResult.Item on every recipe, so each recipe in the list must
                // have a non-null result.
                if (recipe.CraftingResult.Item.Id == itemId)
                {
                    return recipe;
                }
            }
            // Null means no recipe produces the item. It does not mean the item cannot be obtained
            // in other ways.
            return null;
        }

        /// <summary>
        ///     Получить список рецептов по их типу
        /// </summary>
        /// <param name="recipeType"></param>
        /// <returns></returns>
        public List<IRecipe> GetRecipes(CraftRecipeType recipeType)
        {
            // Only the two enum values handled here have a list behind them.
            switch (recipeType)
            {
                // This returns the same list instance as SimpleRecipes, not a filtered copy.
                case CraftRecipeType.Simple:
                    return SimpleRecipes;
                // This is the full list, which includes the simple recipes as well.
                case CraftRecipeType.All:
                    return AllRecipes;
                default:
                    // Any other value, including one cast from an int, ends up here and throws, so
                    // callers must pass Simple or All.
                    throw new ArgumentOutOfRangeException("recipeType");
            }
        }

        #endregion

    }
}
