/*
 * Wraps a catalog id with category rows for sending, and builds those rows from catalog
 * categories; every row built from a CategoriaCatalogo starts selected.
 */
using ProdutoEntities.Entities;
using System.Collections.Generic;
using SyraBex.Core.Domain;

namespace SyraBex.Models.Catalogo
{
    public class EnvioCategoria
    {
        public int IdCatalogo { get; set; }
        public IEnumerable<RetornoCategoria> Categorias { get; set; }
        public EnvioCategoria(int idcatalogo, IEnumerable<RetornoCategoria> categorias)
        {
            IdCatalogo = idcatalogo;
            Categorias = categorias;
        }
    }
    public class RetornoCategoria
    {
        public string Nome { get; set; }
        public int IdVendedorUsuario { get; set; }
        public int IdCategoria { get; set; }
        public bool Selecionado { get; set; }
        public int QtdProdutos { get; set; }

        public RetornoCategoria()
        {
        }

        /// <summary>
        /// Copies id, name and product count from the source category; IdVendedorUsuario keeps its
        /// default of 0.
        /// </summary>
        public RetornoCategoria(CategoriaCatalogo categoria)
        {
            IdCategoria = categoria.IdCategoria;
            Selecionado = true;
            QtdProdutos = categoria.QtdProdutos;
            Nome = categoria.Nome;
        }
        
        /// <summary>
        /// Reads no instance state, so any instance can call it. An empty Categorias gives an empty
        /// list, and both categorias and its Categorias must be non-null for the foreach.
        /// </summary>
        public List<RetornoCategoria> RetornaLista(CatalogoCategoria categorias)
        {
            List<RetornoCategoria> retorno = new List<RetornoCategoria>();
            foreach (var cat in categorias.Categorias)
            {
                retorno.Add(new RetornoCategoria(cat));
            }
            return retorno;
        }
    }

}
