/*
 * Plain data pair of a code and its description for lists.
 */
namespace BrasaTra.ViewModel
{
    public class ElementList
    {
        public string Code { get; set; }
        public string Description { get; set; }
                  
    }
}
