// Namespaces that the task files import and that hold nothing of their own.
namespace pelriVan.Tasks { }
namespace pelriVan.Web { }
namespace pelriVan.Source { }
namespace pelriVan.Rules { }
namespace pelriVan.Resource { }
