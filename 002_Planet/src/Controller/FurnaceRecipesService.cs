using System.Collections.Generic;
using Planet.Model.Craft;
using Planet.Model.Map.Block;
using Planet.Model.Map.Block.Material;
using Planet.Model.Map.Item;
using Planet.Model.Map.Item.Data;

namespace Planet.Controller
{
    /// <summary>
    ///     Сервис предоставляющий информацию о рецептах плавильного прибора.
    /// </summary>
    public class FurnaceRecipesService : IFurnaceRecipesService
    {

        /// <summary>
        ///     Сервис предоставляющий информацию о блоках
        /// </summary>
        private readonly IBlockSet _blockSet;

        /// <summary>
        ///     Фабрика для создания рецептов
        /// </summary>
        private readonly IRecipeFactory _recipeFactory;

        /// <summary>
        ///     Список плавильных рецептов
        /// </summary>
        private readonly Dictionary<short, IRecipe> _smeltingList = new Dictionary<short, IRecipe>();


        /// <summary>
        ///     Создание сервиса предоставляющего информацию об рецептах плавильного прибора
        /// </summary>
        /// <param name="itemStackFactory">Фабрика для создания стаков рецептов</param>
        /// <param name="blockSet">Сервис предоставляющий информацию о блоках</param>
        /// <param name="recipeFactory">Фабрика для создания рецептов</param>
        public FurnaceRecipesService(IItemStackFactory itemStackFactory, IBlockSet blockSet, IRecipeFactory recipeFactory)
        {
            _blockSet = blockSet;
            _recipeFactory = recipeFactory;

            // Only the input's item id is used as the key, so the input's amount and metadata have
            // no effect.
            AddSmelting(itemStackFactory.CreateItemStack(15, 1, 0), itemStackFactory.CreateItemStack(265, 1, 0));
            AddSmelting(itemStackFactory.CreateItemStack(14, 1, 0), itemStackFactory.CreateItemStack(266, 1, 0));
            AddSmelting(itemStackFactory.CreateItemStack(56, 1, 0), itemStackFactory.CreateItemStack(264, 1, 0));
            AddSmelting(itemStackFactory.CreateItemStack(12, 1, 0), itemStackFactory.CreateItemStack(20, 1, 0));
            // Two inputs may give the same result, as 17 and 16 both give 263;
            // GetDescriptionRecipe then returns whichever it finds first in key order.
            AddSmelting(itemStackFactory.CreateItemStack(17, 1, 0), itemStackFactory.CreateItemStack(263, 1, 0));
            AddSmelting(itemStackFactory.CreateItemStack(16, 1, 0), itemStackFactory.CreateItemStack(263, 1, 0));
            AddSmelting(itemStackFactory.CreateItemStack(363, 1, 0), itemStackFactory.CreateItemStack(364, 1, 0));
            AddSmelting(itemStackFactory.CreateItemStack(319, 1, 0), itemStackFactory.CreateItemStack(320, 1, 0));
            AddSmelting(itemStackFactory.CreateItemStack(4, 1, 0), itemStackFactory.CreateItemStack(1, 1, 0));
            AddSmelting(itemStackFactory.CreateItemStack(365, 1, 0), itemStackFactory.CreateItemStack(366, 1, 0));
            AddSmelting(itemStackFactory.CreateItemStack(391, 1, 0), itemStackFactory.CreateItemStack(393, 1, 0));

            // The factory is used only during construction, so AddSmelting must not be called
            // after this line.
            _recipeFactory = null;
        }

        /// <summary>
        ///     Добавить рецепт
        /// </summary>
        /// <param name="component">Ингридиент</param>
        /// <param name="result">Результат переплавки</param>
        private void AddSmelting(ItemStack component, ItemStack result)
        {
            var recipe = _recipeFactory.CreateFurnaceRecipe(result, component);
            if (recipe != null)
            {
                // Dictionary.Add throws ArgumentException on a repeated input id, so each input
                // may be listed only once.
                _smeltingList.Add(component.Item.Id, recipe);
            }
        }


        #region Implementation of IFurnaceRecipesService
        /// <summary>
        ///     Получить описание рецепта по результату
        /// </summary>
        /// <param name="resultItemId">Результат</param>
        /// <returns></returns>
        public string GetDescriptionRecipe(short resultItemId)
        {
            // This scans every recipe, since the dictionary is keyed by input and not by result;
            // if nothing matches it returns an empty string rather than null.
            foreach (var key in _smeltingList.Keys)
            {
                if (_smeltingList[key].CraftingResult.Item.Id==resultItemId)
                {
                    return _smeltingList[key].Description;
                }
            }
            return string.Empty;
        }

        /// <summary>
        ///    Получить результат переплавки для стака предметов
        /// </summary>
        /// <param name="itemStack">Стак предметов</param>
        /// <returns></returns>
        public ItemStack GetSmeltingResult(ItemStack itemStack)
        {
            // An item without a smelting recipe throws KeyNotFoundException, so callers must check
            // ItemIsSource first.
            return itemStack == null ? null : _smeltingList[itemStack.Item.Id].CraftingResult;
        }

        /// <summary>
        ///   Получить рецепт для стака предметов
        /// </summary>
        /// <param name="itemStack">Стак предметов</param>
        /// <returns></returns>
        public IRecipe GetSmeltingRecipe(ItemStack itemStack)
        {
            // This has the same rule: an unknown id throws KeyNotFoundException, and only a null
            // stack gives null.
            return itemStack == null ? null : _smeltingList[itemStack.Item.Id];            
        }

        /// <summary>
        ///    Проверяет, можно ли переплавить предмет в стаке 
        /// </summary>
        /// <param name="itemStack">Стак предметов</param>
        /// <returns></returns>
        public bool ItemIsSource(ItemStack itemStack)
        {
            return itemStack != null && _smeltingList.ContainsKey(itemStack.Item.Id);
        }

        /// <summary>
        ///    Возвращает время горения предмета
        /// </summary>
        /// <param name="itemStack">Стак предметов</param>
        /// <returns></returns>
        public int GetItemBurnTime(ItemStack itemStack)
        {
            if (itemStack == null) return 0;
            var id = itemStack.Item.Id;
            var item = itemStack.Item;

            // A wooden block burns for 300. Any other registered block falls through to the later
            // checks and usually gives 0, and because of the else, id 324 is matched here only
            // when it is not a block.
            if (item is ItemBlock && _blockSet[id] != null)
            {
                var block = _blockSet[id];
                if (block.Material == BlockMaterial.Wood) return 300;
            }
            else if (id == 324)
            {
                return 300;
            }

            // Wooden tools burn for 200. The checks are made in order, so the first one that
            // matches decides the value.
            var tool = item as ItemTool;
            if (tool != null && tool.ToolMaterial == ToolMaterial.Wood)
            {
                return 200;
            }

            if (id == 280)
            {
                return 100;
            }

            // Item 263 burns longest, 1600, which is sixteen times as long as item 280 at 100.
            if (id == 263)
            {
                return 1600;
            }
            return 0;
        }

        /// <summary>
        ///    Проверяет, можно ли сжечь предмет
        /// </summary>
        /// <param name="itemStack">Стак предметов</param>
        /// <returns></returns>
        public bool ItemIsFuel(ItemStack itemStack)
        {
            // An item counts as fuel only when its burn time is positive, so a null stack or an
            // unlisted item is never fuel.
            return GetItemBurnTime(itemStack) > 0;
        }
        #endregion
    }
}
