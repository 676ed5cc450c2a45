/*
 * Turns qualities into other qualities for a character. The Add methods build the recipe:
 * AddCatalyst only adds a requirement, AddIngredient adds a requirement plus a matching
 * consumption, and AddProduct adds a production. Each Add method first rejects qualities whose
 * AllowedOn or Nature is Unspecified. Attempt checks every requirement, then applies the
 * consumptions and then the productions, and returns the recipe's success or failure text.
 */
using System;
using System.Collections.Generic;
using PrideRel.Core.Enums;
using PrideRel.Core.QAssoc;
using PrideRel.Core.QAssoc.BaseClasses;
using PrideRel.Core.QAssocExtensions;
using PrideRel.Core.Result;

namespace PrideRel.Core
{
    public class Recipe : Entity
    {
        private string _name;
        private string _successMessage;
        private string _failureMessage;
        private IList<RecipeQRequirement> _requires;
        private IList<RecipeQEffectConsumption> _consumes;
        private IList<RecipeQEffectProduction> _produces;

        /// <summary>
        /// All three lists start empty, so the Add methods and Attempt work on a new recipe without
        /// null checks.
        /// </summary>
        public Recipe()
        {
            Requires = new List<RecipeQRequirement>();
            Consumes = new List<RecipeQEffectConsumption>();
            Produces = new List<RecipeQEffectProduction>();
        }

        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public virtual string SuccessMessage
        {
            get { return _successMessage; }
            set { _successMessage = value; }
        }

        public virtual string FailureMessage
        {
            get { return _failureMessage; }
            set { _failureMessage = value; }
        }

        public virtual IList<RecipeQRequirement> Requires
        {
            get { return _requires; }
            set { _requires = value; }
        }

        public virtual IList<RecipeQEffectConsumption> Consumes
        {
            get { return _consumes; }
            set { _consumes = value; }
        }

        public virtual IList<RecipeQEffectProduction> Produces
        {
            get { return _produces; }
            set { _produces = value; }
        }

        /// <summary>
        /// When the requirements fail, no effects run and FailureMessage is returned.
        /// </summary>
        public virtual string Attempt(Character c)
        {
            if (!FulfilsRequirements(c)) return FailureMessage;

            // Consumption runs before production, so a quality that is both ingredient and product
            // is first lowered and then raised.
            Consumes.EnactQualityEffects(c, false);
            Produces.EnactQualityEffects(c, false);

            return SuccessMessage;
        }

        /// <summary>
        /// Passes when every entry in Requires is open for the character, according to OpenFor; a
        /// recipe with no requirements goes through that same check.
        /// </summary>
        public virtual bool FulfilsRequirements(Character c)
        {
            return Requires.OpenFor(c);
        }

        /// <summary>
        /// A catalyst must be present at the given level but is not used up, since nothing is added
        /// to Consumes.
        /// </summary>
        public virtual void AddCatalyst(Quality catalyst, int level)
        {
            if (catalyst.AllowedOn == QualityAllowedOn.Unspecified) throw new ArgumentException(String.Format("catalyst ID {0} is allowed on 'Unspecified' and cannot be assigned to a recipe as a catalyst", catalyst.Id));
            if (catalyst.Nature == Nature.Unspecified) throw new ArgumentException(String.Format("catalyst ID {0} is 'Unspecified' in Nature and cannot be assigned to a recipe as a catalyst", catalyst.Id));
            Requires.RequireQuality(catalyst, level, null);
        }

        /// <summary>
        /// Requirement and consumption share one level: AddIngredient(q, 3) requires q at 3 and
        /// adds an effect of -3. Status qualities are refused here, though AddProduct still accepts
        /// them.
        /// </summary>
        public virtual void AddIngredient(Quality ingredient, int level)
        {
            if (ingredient.AllowedOn == QualityAllowedOn.Unspecified) throw new ArgumentException(String.Format("ingredient ID {0} is allowed on 'Unspecified' and cannot be assigned to a recipe as an ingredient", ingredient.Id));
            if (ingredient.Nature == Nature.Unspecified) throw new ArgumentException(String.Format("ingredient ID {0} is 'Unspecified' in Nature and cannot be assigned to a recipe as an ingredient", ingredient.Id));
            if (ingredient.Nature == Nature.Status) throw new ArgumentException(String.Format("ingredient ID {0} is 'Status' in Nature and cannot be assigned to a recipe as an ingredient", ingredient.Id));
            Requires.RequireQuality(ingredient, level, null);
            Consumes.SpecifyQualityEffect(ingredient, -level);
        }

        /// <summary>
        /// level is the amount added; nothing stops it from being zero or negative.
        /// </summary>
        public virtual void AddProduct(Quality product, int level)
        {
            if (product.AllowedOn == QualityAllowedOn.Unspecified) throw new ArgumentException(String.Format("product ID {0} is allowed on 'Unspecified' and cannot be assigned to a recipe as a product", product.Id));
            if (product.Nature == Nature.Unspecified) throw new ArgumentException(String.Format("product ID {0} is 'Unspecified' in Nature and cannot be assigned to a recipe as a product", product.Id));
            // Unlike ingredients, products are added only as an effect, with no requirement.
            Produces.SpecifyQualityEffect(product, level);
        }
    }
}
