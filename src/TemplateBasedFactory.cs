/*
 * Builds products from templates stored by key. Add or the Templates setter fills the dictionary,
 * and Create(key) looks up the template and passes it to the subclass's Create(template).
 */
using System.Collections.Generic;

namespace Velnelia
{
    public abstract class TemplateBasedFactory<TProduct, TKey, TTemplate>
    {
        private Dictionary<TKey, TTemplate> templates = new Dictionary<TKey, TTemplate>();

 		// properties
        //------------------------------------------
        public Dictionary<TKey, TTemplate> Templates
        {
            get { return templates; }
            set { templates = value; }
        }

 		// methods
        //------------------------------------------
		protected abstract TProduct Create(TTemplate template);

        public TProduct Create(TKey key)
        {
            // template
            //-----------------
            TTemplate template = templates[key];

            return this.Create(template);
        }

        public void Add(TKey key, TTemplate template)
        {
            this.templates.Add(key, template);
        }
    }
}
